/*
 * Every fifth frame, faces point1[n-1] for Mode_Dostavka_s.POINT_ENTITY_D n from 1 to 5. Any other
 * value keeps the current heading.
 */
using UnityEngine;

public class lookAts_dostavka : MonoBehaviour {
	
	public GameObject[] point1;
	// Use this for initialization
	void Start () {
		
	}
	
	void Update(){ if (Time.frameCount % 5 == 0){//~~~~~~~~~~~~~CHECK TIME UPDATE~~~~~~~
	// Logs the index on each check, so once every fifth frame.
	Debug.Log("points  "+Mode_Dostavka_s.POINT_ENTITY_D);
	
	if(Mode_Dostavka_s.POINT_ENTITY_D==1){
	transform.LookAt(point1[0].transform);
	}
	if(Mode_Dostavka_s.POINT_ENTITY_D==2){
	transform.LookAt(point1[1].transform);
	}
	if(Mode_Dostavka_s.POINT_ENTITY_D==3){
	transform.LookAt(point1[2].transform);
	}
	if(Mode_Dostavka_s.POINT_ENTITY_D==4){
	transform.LookAt(point1[3].transform);
	}
	if(Mode_Dostavka_s.POINT_ENTITY_D==5){
	// Value 5 needs point1 to hold at least five entries.
	transform.LookAt(point1[4].transform);
	}

}//~~~~~~~~~~~~~CHECK TIME UPDATE~~~~~~~
}
}
