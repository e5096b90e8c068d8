/*
 * Tracks through the static Water_mode whether a collider tagged "Car Collider" is inside this
 * trigger, setting it to 1 on enter and 0 on exit. Each frame, mode 1 hides both Smoke_cars and
 * shows Water_particles once speed exceeds 2, and mode 0 shows smoke and hides particles.
 */
using UnityEngine;

public class Water_triger : MonoBehaviour {

	public GameObject Water_particles;
	public GameObject[] Smoke_cars;
	public static int  Water_mode=0;
		
		// Use this for initialization
		void Start () {
		
		Water_mode=0;

	}
	
	// Update is called once per frame
	void Update () {

		
		if(Water_mode==1)
		{   Smoke_cars[0].SetActive(false); 
		    Smoke_cars[1].SetActive(false); 
		
			if(CarControllerV2.Speed>2)
		{
			Water_particles.SetActive(true);
		}
			if(CarControllerV2.Speed<0)
			{
				Water_particles.SetActive(false);
			}
		}
		
		if(Water_mode==0)
		{   Smoke_cars[0].SetActive(true); 
		    Smoke_cars[1].SetActive(true); 
		
			Water_particles.SetActive(false);
		}

	}

	void OnTriggerEnter(Collider other) 
    {
		print ("dirt"+Water_mode);


	// On entry, speed above 5 turns particles on and below 5 turns them off, while exactly 5
	// leaves them as they were; the next Update then turns them on at any speed above 2.
	if(other.gameObject.tag=="Car Collider")
		{
			Water_mode=1;


			if(Water_mode==1)
		{
         	if(CarControllerV2.Speed>5)
		{
					Water_particles.SetActive(true);
		}
		 
			if(CarControllerV2.Speed<5)
			{
				Water_particles.SetActive(false);
			}
		}
		}
	}


void OnTriggerExit(Collider other) 
    {
	
		if(other.gameObject.tag=="Car Collider")
		{
			Water_mode=0;
			print ("dirt"+Water_mode);
		}

	}

}
