/*
 * Sets up a race scene once at start. The car index saved under "Select_cars_enter" goes into
 * Garaze.Select_Car, and the matching car and its two camera scripts are activated while the other
 * two are switched off. The static mode flags CHECKPOINT_MODES.CHECKPOINT_MODE_ACTIVE and
 * Mode_Dostavka_s.DOSTAVKA_MODE_ACTIVE, set before the scene loads, then decide which mode scripts
 * and pointer scripts run. The delivery block runs after the checkpoint block, so if both flags
 * are 1, the delivery pointer ends up enabled and the checkpoint pointer disabled.
 */
using UnityEngine;

public class Game_manager_s : MonoBehaviour {
    public SmoothCameraC CameraScript1;
    public SmoothCameraC2 CameraScript2;
    public SmoothCameraC3 CameraScript3;

    public MODE_CAMERA MODE_CAMERA_Script1;
    public MODE_CAMERA2 MODE_CAMERA_Script2;
    public MODE_CAMERA3 MODE_CAMERA_Script3;
    
    /// <summary>
    /// Indexed by car index 0 to 2, in the same order as the camera scripts.
    /// </summary>
    public GameObject[] cars_game;
    public GameObject Camera_point_car;
    public GameObject Camera_point_car2;
    /// <summary>
    /// One checkpoint script per car, using the same index as cars_game.
    /// </summary>
    public CHECKPOINT_MODES[] CHECKPOINT_MODES_SCRIPT;
    /// <summary>
    /// Only element 0 is used, whichever car is chosen.
    /// </summary>
    public Mode_Dostavka_s[] DOSTAVKA_MODES_SCRIPT;


    public lookAts look_at_checkpoints_script;
    public lookAts_dostavka look_at_checkpoints_script1;
    public GameObject strelochka;
	// Use this for initialization
	void Start () {

        // PlayerPrefs.GetInt returns 0 for a missing key, so with nothing saved the first car is
        // chosen.
        Garaze.Select_Car = PlayerPrefs.GetInt("Select_cars_enter");
        if (Garaze.Select_Car == 0)
        {
            cars_game[0].SetActive(true);
            cars_game[1].SetActive(false);
            cars_game[2].SetActive(false);

            CameraScript1.enabled = true;
            CameraScript2.enabled = false;
            CameraScript3.enabled = false;

            MODE_CAMERA_Script1.enabled = true;
            MODE_CAMERA_Script2.enabled = false;
            MODE_CAMERA_Script3.enabled = false;
        }
        if (Garaze.Select_Car == 1)
        {
            cars_game[0].SetActive(false);
            cars_game[1].SetActive(true);
            cars_game[2].SetActive(false);

            CameraScript1.enabled = false;
            CameraScript2.enabled = true;
            CameraScript3.enabled = false;

            MODE_CAMERA_Script1.enabled = false;
            MODE_CAMERA_Script2.enabled = true;
            MODE_CAMERA_Script3.enabled = false;
        }
        if (Garaze.Select_Car == 2)
        {
            cars_game[0].SetActive(false);
            cars_game[1].SetActive(false);
            cars_game[2].SetActive(true);

            CameraScript1.enabled = false;
            CameraScript2.enabled = false;
            CameraScript3.enabled = true;

            MODE_CAMERA_Script1.enabled = false;
            MODE_CAMERA_Script2.enabled = false;
            MODE_CAMERA_Script3.enabled = true;
        }

        if (CHECKPOINT_MODES.CHECKPOINT_MODE_ACTIVE == 1)
        {

            // Only the selected car's checkpoint script is enabled here. The other two keep
            // whatever enabled state the scene gave them.
            strelochka.SetActive(true);

            if (Garaze.Select_Car == 0)
            {
                CHECKPOINT_MODES_SCRIPT[0].enabled = true;
            }
            if (Garaze.Select_Car == 1)
            {
                CHECKPOINT_MODES_SCRIPT[1].enabled = true;
            }
            if (Garaze.Select_Car == 2)
            {
                CHECKPOINT_MODES_SCRIPT[2].enabled = true;
            }


            look_at_checkpoints_script.enabled = true;
            look_at_checkpoints_script1.enabled = false;


        }
        else
            
        {
            // Outside checkpoint mode, all three checkpoint scripts are switched off.
            CHECKPOINT_MODES_SCRIPT[0].enabled = false;
            CHECKPOINT_MODES_SCRIPT[1].enabled = false;
            CHECKPOINT_MODES_SCRIPT[2].enabled = false;

            look_at_checkpoints_script.enabled = false;


        }

        if (Mode_Dostavka_s.DOSTAVKA_MODE_ACTIVE == 1)
        {
            // The pointer object is shown in either mode.
            strelochka.SetActive(true);
            DOSTAVKA_MODES_SCRIPT[0].enabled = true;

            look_at_checkpoints_script.enabled = false;
            look_at_checkpoints_script1.enabled = true;
            DOSTAVKA_MODES_SCRIPT[0].enabled = true;


        }

        else
        {
            DOSTAVKA_MODES_SCRIPT[0].enabled = false;
            look_at_checkpoints_script1.enabled = false;

            DOSTAVKA_MODES_SCRIPT[0].enabled = false;

        }

        // Clamping runs only after setup. A stored value of 5 matches none of the blocks above, so
        // no car is toggled, and it only becomes 2 here.
        if(Garaze.Select_Car >= 2)
        {
            Garaze.Select_Car = 2;
        }
        if (Garaze.Select_Car <= 0)
        {
            Garaze.Select_Car = 0;

        }
    }
    // Update is called once per frame
    void Update() {

    }

}
