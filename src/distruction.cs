/*
 * Turns a static object into a physics body when the UAZ_469_CAR, uaz452 or uaz452_buhanka vehicle
 * hits it while CarControllerV2.Speed is at least 15.
 */
using UnityEngine;

public class distruction : MonoBehaviour {

public GameObject zabor_crash01;
	
	void OnCollisionEnter(Collision collision){
		// The check uses the shared static CarControllerV2.Speed, not the speed of the colliding
		// object.
		if(collision.gameObject.name == "UAZ_469_CAR" && CarControllerV2.Speed>=15){
		gameObject.AddComponent<Rigidbody>();
			// Only this branch sets interpolation.
			rigidbody.interpolation = RigidbodyInterpolation.Interpolate;
			gameObject.rigidbody.mass=1;
			
		}
		
		if(collision.gameObject.name == "uaz452" && CarControllerV2.Speed>=15){
		gameObject.AddComponent<Rigidbody>();
			gameObject.rigidbody.mass=1;
			
		}
		
		if(collision.gameObject.name == "uaz452_buhanka" && CarControllerV2.Speed>=15){
		gameObject.AddComponent<Rigidbody>();
			gameObject.rigidbody.mass=1;
			
		}
		
		
	}

}
