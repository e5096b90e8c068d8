/*
 * Runs a five-level checkpoint race. Start reads the static level_checkpoint, enables that level's
 * track and sets POINT_ENTITY to its first target. OnTriggerEnter advances POINT_ENTITY, hides
 * passed checkpoints and updates the icon row as the car touches objects named chekpoint1 to
 * chekpoint4. Update drives the HUD, and once finish_checkp is set it hides play controls and
 * shows the finish panel. Clicking back_menu_ch pays a reward and loads the menu scene.
 */
using UnityEngine;

public class CHECKPOINT_MODES : MonoBehaviour {
	
	
	//---------- START CHECKPOINT_MODES -------*****--------*****
	public static int CHECKPOINT_MODE_ACTIVE;
	/// <summary>
	/// Level 1 to 5; it must hold the level when Start runs, and any other value enables no track
	/// and leaves POINT_ENTITY unchanged.
	/// </summary>
	public static int level_checkpoint;
	
	/// <summary>
	/// One track root per level at index level minus one; all five entries are touched in Start.
	/// </summary>
	public GameObject[] checkpoint_track;
	
	/// <summary>
	/// Four objects per level: level L uses indices 4(L-1) to 4(L-1)+3, so twenty entries in all.
	/// </summary>
	public GameObject[] checkpoint_object;
	/// <summary>
	/// Four icons counting remaining checkpoints; each checkpoint passed turns off one more, from
	/// the last index down.
	/// </summary>
	public GameObject[] checkpoint_ico;
	
	public GameObject checkpoint_showhide_hud;
	public GameObject[] finish_checkpoints_hud;
	public static bool active_controls; // выключаем клавиатуру
	/// <summary>
	/// Set to 1 by chekpoint4; Update then shows the finish panel on every frame.
	/// </summary>
	public static int finish_checkp;
	public GameObject[] hide_hud;
	
	//---- To back menu ----
	public GameObject back_menu_ch;
	//---- To back menu ----
		
	public static int POINT_ENTITY;
	public Transform[] point_target;
	public int[] point_target_lv;
	
	public GameObject mobile_hud;
	
	private RaycastHit hit01;
	//---------- END CHECKPOINT_MODES -------*****--------*****
	
	
	// Use this for initialization
	void Start () 
	{
		//---------- START CHECKPOINT_MODES -------*****--------*****
		CarControllerV2.motorInput = 0;
		active_controls = true;
		finish_checkp = 0;
		
		// First target index is 4(level-1)+1, e.g. level 2 gives 5.
		if(level_checkpoint == 1) {
			POINT_ENTITY = 1;
		}
		if(level_checkpoint == 2) {
			POINT_ENTITY = 5;
		}
		if(level_checkpoint == 3) {
			POINT_ENTITY = 9;
		}
		if(level_checkpoint == 4) {
			POINT_ENTITY = 13;
		}
		if(level_checkpoint == 5) {
			POINT_ENTITY = 17;
		}
		
		// Only the selected level's track is left active.
		if(level_checkpoint == 1) {
			checkpoint_track[0].SetActive(true);
			checkpoint_track[1].SetActive(false);
			checkpoint_track[2].SetActive(false);
			checkpoint_track[3].SetActive(false);
			checkpoint_track[4].SetActive(false);
		}
		if(level_checkpoint == 2) {
			checkpoint_track[0].SetActive(false);
			checkpoint_track[1].SetActive(true);
			checkpoint_track[2].SetActive(false);
			checkpoint_track[3].SetActive(false);
			checkpoint_track[4].SetActive(false);
		}
		if(level_checkpoint == 3) {
			checkpoint_track[0].SetActive(false);
			checkpoint_track[1].SetActive(false);
			checkpoint_track[2].SetActive(true);
			checkpoint_track[3].SetActive(false);
			checkpoint_track[4].SetActive(false);
		}
		if(level_checkpoint == 4) {
			checkpoint_track[0].SetActive(false);
			checkpoint_track[1].SetActive(false);
			checkpoint_track[2].SetActive(false);
			checkpoint_track[3].SetActive(true);
			checkpoint_track[4].SetActive(false);
		}
		if(level_checkpoint == 5) {
			checkpoint_track[0].SetActive(false);
			checkpoint_track[1].SetActive(false);
			checkpoint_track[2].SetActive(false);
			checkpoint_track[3].SetActive(false);
			checkpoint_track[4].SetActive(true);
		}
		
		
		
		//---------- END CHECKPOINT_MODES -------*****--------*****
	}
	
	//---------- START CHECKPOINT_MODES -------*****--------*****
	void OnTriggerEnter(Collider other) {
		// Level 1 destroys its checkpoint objects, while the other levels only deactivate theirs.
		if(other.gameObject.name == "chekpoint1") {
			if(level_checkpoint == 1) {
				Destroy(checkpoint_object[0]);
				POINT_ENTITY = 2;
			}
			
			if(level_checkpoint == 2) {
				POINT_ENTITY = 6;
				checkpoint_object[4].SetActive(false);
			}
			
			if(level_checkpoint == 3) {
				POINT_ENTITY = 10;
				checkpoint_object[8].SetActive(false);
			}
			
			if(level_checkpoint == 4) {
		    	POINT_ENTITY = 14;
				checkpoint_object[12].SetActive(false);
			}
			
			if(level_checkpoint == 5) {
		    	POINT_ENTITY = 18;
				checkpoint_object[16].SetActive(false);
			}
			
			// After the first checkpoint three icons stay on; later checkpoints leave two, one,
			// then none.
			checkpoint_ico[0].SetActive(true);
			checkpoint_ico[1].SetActive(true);
			checkpoint_ico[2].SetActive(true);
			checkpoint_ico[3].SetActive(false);
		}
		if(other.gameObject.name == "chekpoint2") {
			if(level_checkpoint == 1) {
				Destroy(checkpoint_object[1]);
				POINT_ENTITY = 3;
			}
			
			if(level_checkpoint == 2) {
				checkpoint_object[5].SetActive(false);
				POINT_ENTITY = 7;
			}
			
			if(level_checkpoint == 3) {
				POINT_ENTITY = 11;
				checkpoint_object[9].SetActive(false);
			}
			
			if(level_checkpoint == 4) {
				POINT_ENTITY = 15;
				checkpoint_object[13].SetActive(false);
			}
			
			if(level_checkpoint == 5) {
				POINT_ENTITY = 19;
				checkpoint_object[17].SetActive(false);
			}
			
			checkpoint_ico[0].SetActive(true);
			checkpoint_ico[1].SetActive(true);
			checkpoint_ico[2].SetActive(false);
			checkpoint_ico[3].SetActive(false);
		}
		if(other.gameObject.name == "chekpoint3") {
			if(level_checkpoint == 1) {
				Destroy(checkpoint_object[2]);
				POINT_ENTITY = 4;
			}
			
			if(level_checkpoint == 2) {
				checkpoint_object[6].SetActive(false);
				POINT_ENTITY = 8;
			}
			
			if(level_checkpoint == 3) {
		    	POINT_ENTITY = 12;
				checkpoint_object[10].SetActive(false);
			}
			
			if(level_checkpoint == 4) {
		    	POINT_ENTITY = 16;
				checkpoint_object[14].SetActive(false);
			}
			
			if(level_checkpoint == 5) {
		    	POINT_ENTITY = 20;
				checkpoint_object[18].SetActive(false);
			}
			
			checkpoint_ico[0].SetActive(true);
			checkpoint_ico[1].SetActive(false);
			checkpoint_ico[2].SetActive(false);
			checkpoint_ico[3].SetActive(false);
		}
		// The last checkpoint clears every icon and raises the finish flag that Update acts on.
		if(other.gameObject.name == "chekpoint4") {
			
			if(level_checkpoint == 1) {
				checkpoint_object[3].SetActive(false);
			}
			if(level_checkpoint == 2) {
				checkpoint_object[7].SetActive(false);
			}
			if(level_checkpoint == 3) {
				POINT_ENTITY = 13;
				checkpoint_object[11].SetActive(false);
			}
			if(level_checkpoint == 4) {
				POINT_ENTITY = 17;
				checkpoint_object[15].SetActive(false);
			}
			if(level_checkpoint == 5) {
				POINT_ENTITY = 21;
				checkpoint_object[19].SetActive(false);
			}
			
			checkpoint_ico[0].SetActive(false);
			checkpoint_ico[1].SetActive(false);
			checkpoint_ico[2].SetActive(false);
			checkpoint_ico[3].SetActive(false);
			
			finish_checkp = 1;
		}		
	}
	
		
	// Update is called once per frame
	void Update () 
	{
		if(level_checkpoint == 1) {
			checkpoint_showhide_hud.SetActive(true);
		}else{
			checkpoint_showhide_hud.SetActive(false);
		}
		if(level_checkpoint == 2) {
			checkpoint_showhide_hud.SetActive(true);
		}else{
			checkpoint_showhide_hud.SetActive(false);
		}
		// The checkpoint HUD shows when the mode flag is 1 and the pause flag is 0.
		if(CHECKPOINT_MODE_ACTIVE == 1 & GAME_PAUSE.PAUSED_GAME == 0) {
			checkpoint_showhide_hud.SetActive(true);
		}else{
			checkpoint_showhide_hud.SetActive(false);
		}
		
		
		// After finishing, the pause flag is forced to 0, the play HUD and mobile controls are
		// hidden and input is disabled, repeated every frame.
		if(finish_checkp == 1) 
		{
			GAME_PAUSE.PAUSED_GAME = 0;
			hide_hud[0].SetActive(false);
			hide_hud[1].SetActive(false);
			mobile_hud.SetActive(false);
			
			active_controls = false;
			finish_checkpoints_hud[0].SetActive(true);
		}else{
			finish_checkpoints_hud[0].SetActive(false);
		}
		
		//---- To back menu ----
		if(Input.GetMouseButtonUp(0))
        {
        	// On mouse release, a ray goes from the main camera through the cursor; only a hit on
        	// back_menu_ch counts.
        	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);        	
			if(Physics.Raycast(ray, out hit01)) 
			{ 
				if (hit01.collider.gameObject == back_menu_ch) {
					// Adds 300 to the saved money, which starts from 0 if the key is unset, then
					// clears the mode and level statics before loading the menu.
					PlayerPrefs.SetInt("money_game", PlayerPrefs.GetInt("money_game")+300);
					CHECKPOINT_MODE_ACTIVE = 0;
					level_checkpoint = 0;
					Application.LoadLevel("Menu");
				}
			}
		}
		//---- To back menu ----
	
	}
	//---------- END CHECKPOINT_MODES -------*****--------*****
}
