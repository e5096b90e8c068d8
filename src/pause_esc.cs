using UnityEngine;

public class pause_esc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	if(Input.GetKeyUp(KeyCode.Q)){
        // 1 - x flips 0 to 1 and 1 to 0.
        GAME_PAUSE.PAUSED_GAME=-GAME_PAUSE.PAUSED_GAME+1;
		
	}	
		
	}}
