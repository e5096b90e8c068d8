/*
 * Makes a prop react to being hit by the object named "UAZ_469_CAR". A hit above speed 15 hands
 * its rigidbody to physics. A hit below 15 makes it kinematic and stops the sleep call that every
 * earlier collision triggers.
 */
using UnityEngine;

public class DistructObject : MonoBehaviour {
    /// <summary>
    /// Starts at 1 in Start. It drops to 0 only after a slow hit, and from then on collisions no
    /// longer put the rigidbody to sleep.
    /// </summary>
    int  Sliping_object;
    void Start()
    {
        Sliping_object = 1;
    }
    void OnCollisionEnter(Collision collision)
    {
        if (Sliping_object == 1)
        {
               this.gameObject.rigidbody.Sleep();
        } 

        if (collision.gameObject.name == "UAZ_469_CAR") 
        {
            if (CarControllerV2.Speed > 15)
            {
                gameObject.rigidbody.isKinematic = false;
            }

            if (CarControllerV2.Speed < 15)
            {
                Sliping_object = 0;
              gameObject.rigidbody.isKinematic = true;
            }          

        }
       
    }
    void FixedUpdate()
    {
    }
}
