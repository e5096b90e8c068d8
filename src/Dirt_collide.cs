/*
 * Tracks whether the car is inside a dirt trigger zone. The shared static Dirt_mode is set to 1
 * when a collider tagged "Car Collider" enters the zone and back to 0 when it leaves.
 */
using UnityEngine;

public class Dirt_collide : MonoBehaviour {

    public GameObject Entity_P;
    public GameObject Entity_P2;
    public GameObject Entity_P4;
    /// <summary>
    /// This is shared by every dirt zone, so leaving any zone resets it to 0, even while the car is
    /// still inside another zone.
    /// </summary>
    public static int Dirt_mode = 0;

    void Start ()
    {
	}

    void OnTriggerEnter(Collider other)
    {
        print("dirt" +Dirt_mode);
        if (other.gameObject.tag == "Car Collider") 
        {
            Dirt_mode = 1;
            if (CarControllerV2.Speed > 15 )
            {
            }

            if (CarControllerV2.Speed < 15)
            {
            }
                       
        }
               
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Car Collider") 
        {
            Dirt_mode = 0;
            print("dirt" + Dirt_mode);
        }
    }
}
