/*
 * Runs the in-game HUD once per frame. On a mouse or touch release it raycasts from the main
 * camera and compares the hit object with each button. Matches flip static flags such as pause,
 * headlight, drive mode and radio counters, and every frame the visibility of HUD objects is
 * rewritten from those flags. State is shared through statics with Mode_Dostavka_s,
 * CHECKPOINT_MODES and MusicManagerS. Button checks mostly come before the blocks that apply a
 * flag, so most changes show in the same frame.
 */
using UnityEngine;

public class GAME_PAUSE : MonoBehaviour {
    /// <summary>
    /// 0 means running and 1 means paused. It is static, so any script may set it, and Update turns
    /// it into timeScale and HUD state.
    /// </summary>
    public static int PAUSED_GAME = 0;
    /// <summary>
    /// Every raycast in Update reuses this field. Each button test reads the result of the raycast
    /// made just above it.
    /// </summary>
    RaycastHit hit2;
    public GameObject Pause_resume;
    public GameObject Pause_exit_to_menu;
    /// <summary>
    /// Start sets this to 0. When it is 1 and no delivery has finished, the game-over HUD at index
    /// 3 is shown.
    /// </summary>
    public static int game_over;

    public GameObject PAUSE_HIDE_SHOW;
    public GameObject MOBILE_GUI3;
    public GameObject PAUSE_ALL_HIDE_BUTTONS;
    public GameObject PAUSE_ALL_HIDE_LIGHT_FLARE;
    public GameObject pause_button_game;
    public GameObject light_truck_button;

    public GameObject light_truck_button_GREEN;
    public GameObject light_truck_button_RED;
    public static int light_truck_active;
    public Light light_truck_object;
    public GameObject[] car_hide;
    /// <summary>
    /// Needs at least four elements. Index 0 is the delivery-finished screen, index 3 is the
    /// game-over screen, and indexes 1 and 2 are hidden in both cases.
    /// </summary>
    public GameObject[] finish_dostavka_huds;
    public GameObject Finish_exit_to_menu;
    public GameObject GM_exit_to_menu;

    public GameObject restart_button;
    public GameObject mobile_gui;
    public GameObject mobile_gui_checkpoints;

    public GameObject privod_sp_button;
    public GameObject zad_privod_sp;
    public GameObject per_privod_sp;
    public GameObject full_privod_sp;
    /// <summary>
    /// Cycles 0, 1, 2 on each press of privod_sp_button, and the value 3 wraps back to 0.
    /// </summary>
    public static int Select_Privod;



    public GameObject radio_on_off;
    public GameObject radio_next_truack_button;
    public int radio_show_buttons;
    public GameObject radio_button_on;
    public GameObject radio_button_active;

    /// <summary>
    /// Statics keep their values across scene loads, so these are reset whenever the scene starts.
    /// </summary>
    void Start () {
        light_truck_active = 0;
        game_over = 0;
        Select_Privod = 0;
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray2, out hit2))
            {
                // Restarts with a fresh delivery run. The level is 1 to 5 and the cargo is 1 to 6,
                // because Random.Range with ints excludes the upper bound. Checkpoint mode is
                // cleared before map1_new reloads.
                if (hit2.collider.gameObject == restart_button)
                {
                    Mode_Dostavka_s.DOSTAVKA_MODE_ACTIVE = 1;

                    Mode_Dostavka_s.level_dostavka = Random.Range(1, 6);

                    Mode_Dostavka_s.gruz_random = Random.Range(1, 7);
                    CHECKPOINT_MODES.CHECKPOINT_MODE_ACTIVE = 0;
                    CHECKPOINT_MODES.level_checkpoint = 0;

                    Application.LoadLevel("map1_new");

                }
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray2, out hit2))
            {
                if (hit2.collider.gameObject == radio_button_on)
                {
                    // Flips between 0 and 1: 0 gives 1 and 1 gives 0. Any other value would not
                    // toggle, because 2 gives -1.
                    radio_show_buttons = -radio_show_buttons + 1;
                }
            }
        }

        // Applied every frame, so the panel always matches radio_show_buttons.
        if (radio_show_buttons == 1)
        {
            radio_button_active.SetActive(true);
        }
        else
        {
            radio_button_active.SetActive(false);
        } 


       Debug.Log("PAUSED_GAME"+PAUSED_GAME);

        // GetMouseButton fires every frame while held, so a long press on pause flips pause_music
        // repeatedly; the pause blocks below set it again from PAUSED_GAME.
        if (Input.GetMouseButton(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray2, out hit2))
            {
                // pause_button_game is deactivated while paused, so this raycast can only reach it
                // while the game is running.
                if (hit2.collider.gameObject == pause_button_game)
                {
                        PAUSED_GAME = 1;
                        MusicManagerS.pause_music = -MusicManagerS.pause_music + 1;
                }
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray2, out hit2))
            {
                if (hit2.collider.gameObject == light_truck_button)
                {
                    light_truck_active = -light_truck_active + 1;

                }
            }
        }

        // The button colours and the flare object are mirrored from light_truck_active every
        // frame.
        if (light_truck_active == 1)
        {
            light_truck_button_GREEN.SetActive(true);
            light_truck_button_RED.SetActive(false);
            PAUSE_ALL_HIDE_LIGHT_FLARE.SetActive(true);
        }
        if (light_truck_active == 0)
        {
            light_truck_button_RED.SetActive(true);
            light_truck_button_GREEN.SetActive(false);
            PAUSE_ALL_HIDE_LIGHT_FLARE.SetActive(false);
        }
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray2, out hit2))
            {
                if (hit2.collider.gameObject == privod_sp_button)
                {
                    // Example: a press at 2 gives 3. None of the 0, 1 or 2 display blocks run that
                    // frame, then the value wraps to 0, and the rear-drive object shows on the
                    // next frame.
                    Select_Privod++;
                }
            }
        }

        if (Select_Privod == 0)
        {
            zad_privod_sp.SetActive(true);
            per_privod_sp.SetActive(false);
            full_privod_sp.SetActive(false);
        }

        if (Select_Privod == 1)
        {
            zad_privod_sp.SetActive(false);
            per_privod_sp.SetActive(true);
            full_privod_sp.SetActive(false);
        }
        if (Select_Privod == 2)
        {
            zad_privod_sp.SetActive(false);
            per_privod_sp.SetActive(false);
            full_privod_sp.SetActive(true);
        }
        if (Select_Privod == 3)
        {
            Select_Privod = 0;
        } 

        Debug.Log("Select_Privods" + Select_Privod);

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray2, out hit2))
            {
                if (hit2.collider.gameObject == radio_on_off)
                {
                    // Only the counter in MusicManagerS is bumped here. What it does with the
                    // value is up to that class.
                    MusicManagerS.Play_radio++;
                }
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray2, out hit2))
            {
                if (hit2.collider.gameObject == radio_next_truack_button)
                {
                    MusicManagerS.Next_radio_tracks++;
                }
            }
        }

        // Time.timeScale and pause_music are rewritten every frame from PAUSED_GAME, so anything
        // else setting them is overridden here, and they follow PAUSED_GAME wherever it is set.
        if (PAUSED_GAME == 0)
        {    
                PAUSE_HIDE_SHOW.SetActive(false);
                Time.timeScale = 1;
                MusicManagerS.pause_music = 1;
                MOBILE_GUI3.SetActive(true);
                PAUSE_ALL_HIDE_BUTTONS.SetActive(true);
                pause_button_game.SetActive(true);            
        }

        // Update keeps running while timeScale is 0, so the Resume and Exit clicks below are still
        // polled during pause. They are only checked while paused.
        if (PAUSED_GAME == 1)
        {
            MOBILE_GUI3.SetActive(false);
            PAUSE_ALL_HIDE_BUTTONS.SetActive(false);

            Time.timeScale = 0;
            MusicManagerS.pause_music = 0;
            PAUSE_HIDE_SHOW.SetActive(true);
            pause_button_game.SetActive(false);
            mobile_gui_checkpoints.SetActive(false);

            if (Input.GetMouseButtonUp(0))
            {
                Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);

                if (Physics.Raycast(ray2, out hit2))
                {
                    if (hit2.collider.gameObject == Pause_resume)
                    {
                        
                            PAUSED_GAME = 0;
                            // Sets PAUSED_GAME to 0. On the next frame the running block sets
                            // pause_music to 1 whatever this flip produced.
                            MusicManagerS.pause_music = -MusicManagerS.pause_music + 1;
                    }
                }
            }

            if (Input.GetMouseButtonUp(0))
            {
                Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);

                if (Physics.Raycast(ray2, out hit2))
                {
                    if (hit2.collider.gameObject == Pause_exit_to_menu)
                    {
                        Application.LoadLevel("Menu");
                        // Cleared so the next scene does not start paused, because the static
                        // outlives the scene.
                        PAUSED_GAME = 0;
                    }
                }
            }
        }
              
        ///----------------------
        ///здесь Доставка монет за успешный дорстака///
        ///---------------------
		if (Mode_Dostavka_s.finish_dostavka == 1)
        {
            // A finished delivery forces the game to run, disables car controls, and swaps the
            // mobile HUD for the finish screen.
            PAUSED_GAME = 0;
            CHECKPOINT_MODES.active_controls = false;
            finish_dostavka_huds[0].SetActive(true);
            finish_dostavka_huds[1].SetActive(false);
            finish_dostavka_huds[2].SetActive(false);
            MOBILE_GUI3.SetActive(false);
        }       
        else
        {
            finish_dostavka_huds[0].SetActive(false);
        }

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray2, out hit2))
            {
                if (hit2.collider.gameObject == Finish_exit_to_menu)
                {
                    // Pays 300 into the saved "money_game" balance. A missing key reads as 0, so a
                    // first reward stores 300, and a balance of 1200 becomes 1500.
                    PlayerPrefs.SetInt("money_game",  PlayerPrefs.GetInt("money_game") + 300);
                    Mode_Dostavka_s.DOSTAVKA_MODE_ACTIVE = 0;
                    Mode_Dostavka_s.level_dostavka = 0;
                    CHECKPOINT_MODES.CHECKPOINT_MODE_ACTIVE = 0;
                    CHECKPOINT_MODES.level_checkpoint = 0;

                    Application.LoadLevel("Menu");
                    PAUSED_GAME = 0;

                }
            }
        }
		// Game over is only checked when no delivery has finished, so the finish screen takes
		// precedence.
		if (Mode_Dostavka_s.finish_dostavka == 0)
        {
            if (game_over == 1)
            {
                PAUSED_GAME = 0;
                CHECKPOINT_MODES.active_controls = false;
                finish_dostavka_huds[0].SetActive(false);
                finish_dostavka_huds[1].SetActive(false);
                finish_dostavka_huds[2].SetActive(false);
                finish_dostavka_huds[3].SetActive(true);
                MOBILE_GUI3.SetActive(false);


            }
            else
            {
                finish_dostavka_huds[0].SetActive(false);
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray2, out hit2))
            {
                // Leaves to the menu with the same mode resets as the finish exit, but without the
                // coin reward.
                if (hit2.collider.gameObject == GM_exit_to_menu)
                {
                    Mode_Dostavka_s.DOSTAVKA_MODE_ACTIVE = 0;
                    Mode_Dostavka_s.level_dostavka = 0;
                    CHECKPOINT_MODES.CHECKPOINT_MODE_ACTIVE = 0;
                    CHECKPOINT_MODES.level_checkpoint = 0;

                    Application.LoadLevel("Menu");
                    PAUSED_GAME = 0;

                }
            }
        }

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Toggles pause from the keyboard. It runs after the pause block, so the new state is
            // applied on the next frame, and that block then overwrites pause_music.
            PAUSED_GAME = -PAUSED_GAME + 1;
            MusicManagerS.pause_music = -MusicManagerS.pause_music + 1;
        }
	}
}
