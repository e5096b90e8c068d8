using UnityEngine;

public class dostavka_gruz : MonoBehaviour {

public Transform[] cars;
	// Use this for initialization
	void Start () {
	
	}
	public static int select_gruz_random;
	
	// Update is called once per frame
	void Update () {
		// Check if the cars[0] variable is in use


if (Time.frameCount % 20 == 0){//~~~~~~~~~~~~~CHECK TIME UPDATE~~~~~~~

		// Only checked every 20th frame while finish_dostavka is 0 and cars[0] is assigned.
		if (Mode_Dostavka_s.finish_dostavka==0){if (cars[0]){
        // Find the distance between this object and the first car
        float distanceToCar = Vector3.Distance(cars[0].position, transform.position);
 
        // Ends the run when the cargo is over 7 units from cars[0] and Speed is positive; stopping
        // beyond 7 units does not trigger it.
        if ((distanceToCar>7)&(CarControllerV2.Speed>0)){
		GAME_PAUSE.game_over=1;
        GAME_PAUSE.PAUSED_GAME=0;
		}
}

}
}//~~~~~~~~~~~~~CHECK TIME UPDATE~~~~~~~
}
}
