/*
 * Every fifth frame, turns this object to face the checkpoint picked by
 * CHECKPOINT_MODES.POINT_ENTITY. A value n from 1 to 20 selects point1[n-1]. Any other value, 0
 * included, leaves the rotation as it was.
 */
using UnityEngine;

public class lookAts : MonoBehaviour {
	
	/// <summary>
	/// For the active value n, this needs at least n entries, or indexing throws.
	/// </summary>
	public GameObject[] point1;
	
	private float time_optimization ;
	// Use this for initialization
	void Start () {time_optimization=0f;
		
	}
	
	void Update(){
		// Runs on frames 0, 5, 10 and so on, so the heading can lag the target by up to four
		// frames.
		if (Time.frameCount % 5 == 0){//~~~~~~~~~~~~~CHECK TIME UPDATE~~~~~~~

	// Example: POINT_ENTITY 1 aims at point1[0]; 3 would aim at point1[2].
	if(CHECKPOINT_MODES.POINT_ENTITY==1){
	transform.LookAt(point1[0].transform);
	}
if(CHECKPOINT_MODES.POINT_ENTITY==2){
	transform.LookAt(point1[1].transform);
	}
if(CHECKPOINT_MODES.POINT_ENTITY==3){
	transform.LookAt(point1[2].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==4){
	transform.LookAt(point1[3].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==5){
	transform.LookAt(point1[4].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==6){
	transform.LookAt(point1[5].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==7){
	transform.LookAt(point1[6].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==8){
	transform.LookAt(point1[7].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==9){
	transform.LookAt(point1[8].transform);
	}

// Value 10 uses the tenth entry, point1[9].
if(CHECKPOINT_MODES.POINT_ENTITY==10){
	transform.LookAt(point1[9].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==11){
	transform.LookAt(point1[10].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==12){
	transform.LookAt(point1[11].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==13){
	transform.LookAt(point1[12].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==14){
	transform.LookAt(point1[13].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==15){
	transform.LookAt(point1[14].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==16){
	transform.LookAt(point1[15].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==17){
	transform.LookAt(point1[16].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==18){
	transform.LookAt(point1[17].transform);
	}

if(CHECKPOINT_MODES.POINT_ENTITY==19){
	transform.LookAt(point1[18].transform);
	}

// Twenty is the highest value handled; 21 or more matches no branch.
if(CHECKPOINT_MODES.POINT_ENTITY==20){
	transform.LookAt(point1[19].transform);
	}
}//~~~~~~~~~~~~~CHECK TIME UPDATE~~~~~~~
}
}
