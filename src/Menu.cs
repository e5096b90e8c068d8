/*
 * Drives a main-menu scene from a single Update loop that raycasts each left-click release and
 * compares the hit collider's GameObject against every button field. Clicks change two kinds of
 * state: integer screen flags, which the end of Update turns into panel visibility, and static
 * settings (sound, colour correction, bloom, quality, control mode), which are mirrored into
 * PlayerPrefs and drive their own on/off indicators. Start loads the saved settings and clears the
 * static mode state on CHECKPOINT_MODES and Mode_Dostavka_s before any click is handled.
 * Navigation runs main menu, game mode, map, day or night, then weather, whose buttons set
 * RAIN_ONOFF and load "map1_new"; the garage button loads "Garaze_sc" instead.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	
	
	
	/// <summary>
	/// Screen flags; each navigation handler below sets one of these, or MENU_SELECT_POGODA, to 1
	/// and the rest to 0, and the visibility block at the end of Update reads them. MENU_SCREEN
	/// starts at 1 so the main panel shows first, unless the Inspector has a different serialized
	/// value.
	/// </summary>
	public int MENU_SCREEN = 1;
	public int GARAGE_SCREEN;
	public int OPTIONS_SCREEN;
	public int MENU_SCREEN_GAME_MODE;
	public int MENU_SCREEN_OPTIONS;
	public int MENU_SCREEN_SELECT_MAPS;
	public int MENU_SCREEN_SELECT_POGODA;
	public GameObject Menu_pogoda_showhide;
	public GameObject Menu_pogoda_back;
	public GameObject Menu_pogoda_DAY;
	public GameObject Menu_pogoda_NIGHT;
	public GameObject Menu_maps_showhide;
	public GameObject Menu_screen1_showhide;
	public GameObject Menu_screen_sel_game_modes;
	public GameObject M_scr_select_Garage_but;
	public GameObject M_scr_select_game_mode_but;
	public GameObject M_scr_select_options_but;
	public GameObject start_game_but;
	public GameObject garage_but;
	public GameObject options_but;
	public GameObject exit_to_menu;
	public GameObject back_menu_but1;
	public GameObject hide_show_options;
	public GameObject back_menu_opt_but1;
	public GameObject select_maps_but;
	public GameObject back_menu_but2_mp;
	public GameObject map1_button;
	public GameObject map2_button;
	public GameObject checkpoint_mode_button;
	public GameObject dostavka_mode_button;
	public GameObject dostavka_mode_button_back;
	public GameObject winodws_dostavka;
	public GameObject dostavka_mode_button_ok;
	
	
	
	
	/// <summary>
	/// Flag for the weather panel (clear or rain), reached after choosing day or night.
	/// </summary>
	public int MENU_SELECT_POGODA;
	public GameObject Menu_pogode_showhide;
	public GameObject Menu_pogode_clear;
	public GameObject Menu_pogode_rain;
	public GameObject Menu_pogode_fog;
	public GameObject back_menu_crf;
	public GameObject DIRECTIONAL_LIGHT_DAY_CLEAR;
	public GameObject DIRECTIONAL_LIGHT_RAIN;
	public GameObject DIRECTIONAL_LIGHT_FOG;
	
	/// <summary>
	/// Static, so the chosen time of day, rain and settings stay readable by other code after this
	/// scene is unloaded.
	/// </summary>
	public static int DAY_TIME = 0;
	public static int RAIN_ONOFF;
	public static int Color_corection_eff;
	public static int Fast_bloom_eff;
	public static int Quality_graphics;
	public static int Sounds_ON_OFF;
	public GameObject MUSIC_ON;
	public GameObject MUSIC_OFF;
	public GameObject MUSIC_button_plus;
	public GameObject MUSIC_button_minus;
	public GameObject low_quality_set;
	public GameObject medium_quality_set;
	public GameObject High_quality_set;
	public GameObject quality_button_plus;
	public GameObject quality_button_minus;
	public GameObject Color_EFF_button_plus;
	public GameObject Color_EFF_button_minus;
	public GameObject Color_EFF_ON;
	public GameObject Color_EFF_OFF;
	public GameObject Blomm_EFF_ON;
	public GameObject Blomm_EFF_OFF;
	public GameObject BLOOM_EFF_button_plus;
	public GameObject BLOOM_EFF_button_minus;
	
	public GameObject Control_mode_arrows;
	public GameObject Control_mode_wheel;
	public GameObject Control_button_plus;
	public GameObject Control_button_minus;
	public static int Control_car_1;
	public GameObject loading_screen;
	
	/// <summary>
	/// Shared by every click block; because every block casts the same ray from the same mouse
	/// position in one frame, they all see the same hit, so one click matches at most one button.
	/// </summary>
	RaycastHit hit01; 

	// Use this for initialization
	void Start () {
	
		// PlayerPrefs.GetInt returns 0 for a missing key, so on first launch every setting starts
		// at 0 (off, low quality, arrow controls).
		Sounds_ON_OFF = PlayerPrefs.GetInt("Sounds_ONN_OFFF");
		Color_corection_eff = PlayerPrefs.GetInt ("EFEECTS_COLOR_CORRECTION");
		Fast_bloom_eff = PlayerPrefs.GetInt ("EFEECTS_FAST_BLOOMS");
		Quality_graphics = PlayerPrefs.GetInt ("Quality_graphicsss");
		Control_car_1 = PlayerPrefs.GetInt ("Control_carsss");
		
		CHECKPOINT_MODES.active_controls = true;
		
		// Clears any delivery or checkpoint run left over from an earlier visit, so returning to
		// the menu starts with no mode selected.
		Mode_Dostavka_s.DOSTAVKA_MODE_ACTIVE = 0;
		Mode_Dostavka_s.level_dostavka = 0;
		CHECKPOINT_MODES.CHECKPOINT_MODE_ACTIVE = 0;
		CHECKPOINT_MODES.level_checkpoint = 0;
		CHECKPOINT_MODES.finish_checkp = 0;
		Mode_Dostavka_s.finish_dostavka = 0;
		Mode_Dostavka_s.gruz_random = 0;
		
		
		
		// Passing the current static as the default keeps whatever value is already in memory when
		// the key has never been saved.
		Garaze.Select_Car = PlayerPrefs.GetInt("Select_cars_enter", Garaze.Select_Car);
		Garaze.Money = PlayerPrefs.GetInt("money_game", Garaze.Money);
		
		Garaze.new_game = PlayerPrefs.GetInt("new_game_moneys", Garaze.new_game);
	}
	
	// Update is called once per frame
	void Update () {
	
		
		// Until "new_game_moneys" is stored as 1, this seeds the starting money of 2500 and turns
		// sound on, both saved and in memory, once.
		if(Garaze.new_game == 0)	{
		PlayerPrefs.SetInt("money_game", Garaze.Money = 2500);
		PlayerPrefs.SetInt("Sounds_ONN_OFFF", Sounds_ON_OFF = 1);
		PlayerPrefs.SetInt("new_game_moneys", Garaze.new_game = 1);
		}

	
		// Indicator refresh runs before this frame's clicks, so a toggle shows its new state on
		// the next frame; values outside 0 and 1 match neither branch and leave both indicators as
		// they are.
		if(Sounds_ON_OFF == 0)	{
			MUSIC_OFF.SetActive(true);
			MUSIC_ON.SetActive(false);
		}
		if(Sounds_ON_OFF == 1)	{
			MUSIC_OFF.SetActive(false);
			MUSIC_ON.SetActive(true);
		}
		
		
		// Left-button release, then a physics raycast from the main camera through the pointer;
		// buttons need colliders to be hit.
		if (Input.GetMouseButtonUp(0))
            {
                                   
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == MUSIC_button_plus){
					// The in-memory value can pass 1 here (1 + 1 = 2) until the clamp below pulls
					// it back; the saved value is written as a literal 1.
					Sounds_ON_OFF += 1 ;	
					PlayerPrefs.SetInt("Sounds_ONN_OFFF", 1);
				}
		}
		if (Input.GetMouseButtonUp(0))
            {
                                   
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == MUSIC_button_minus){
					Sounds_ON_OFF -= 1 ;	
					PlayerPrefs.SetInt("Sounds_ONN_OFFF", 0);
				}
		}
		// These clamps keep the value at 0 or 1 for the rest of the session. As with the control
		// mode below, plus saves 1 and minus saves 0, so nothing outside 0 or 1 is stored.
		if(Sounds_ON_OFF <= 0){
			Sounds_ON_OFF = 0;
		}
		if(Sounds_ON_OFF >= 1){
			Sounds_ON_OFF = 1;
		}

		
		// Colour correction toggle, built the same way as the sound toggle: indicator refresh,
		// plus/minus clicks that save 1 or 0, then a clamp to 0 or 1.
		if(Color_corection_eff == 0)	{
			Color_EFF_OFF.SetActive(true);
			Color_EFF_ON.SetActive(false);
		}
		if(Color_corection_eff == 1)	{
			Color_EFF_OFF.SetActive(false);
			Color_EFF_ON.SetActive(true);
		}
		
		if (Input.GetMouseButtonUp(0))
            {
                                   
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == Color_EFF_button_plus){
					Color_corection_eff += 1 ;	
					PlayerPrefs.SetInt("EFEECTS_COLOR_CORRECTION", 1);
				}
		}
		if (Input.GetMouseButtonUp(0))
            {
                                   
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == Color_EFF_button_minus){
					Color_corection_eff -= 1 ;	
					PlayerPrefs.SetInt("EFEECTS_COLOR_CORRECTION", 0);
				}
		}
		if(Color_corection_eff <= 0){
			Color_corection_eff = 0;
		}
		if(Color_corection_eff >= 1){
			Color_corection_eff = 1;
		}
		
		
		// Bloom toggle, same pattern again, stored under "EFEECTS_FAST_BLOOMS".
		if(Fast_bloom_eff == 0)	{
			Blomm_EFF_OFF.SetActive(true);
			Blomm_EFF_ON.SetActive(false);
		}
		if(Fast_bloom_eff == 1)	{
			Blomm_EFF_OFF.SetActive(false);
			Blomm_EFF_ON.SetActive(true);
		}
		
		if (Input.GetMouseButtonUp(0))
            {
                                   
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == BLOOM_EFF_button_plus){
					Fast_bloom_eff += 1 ;	
					PlayerPrefs.SetInt("EFEECTS_FAST_BLOOMS", 1);
				}
		}
		if (Input.GetMouseButtonUp(0))
            {
                
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == BLOOM_EFF_button_minus){
					Fast_bloom_eff -= 1 ;	
					PlayerPrefs.SetInt("EFEECTS_FAST_BLOOMS", 0);
				}
		}
		if(Fast_bloom_eff <= 0){
			Fast_bloom_eff = 0;
		}
		if(Fast_bloom_eff >= 1){
			Fast_bloom_eff = 1;
		}
		
		
		
		// While the value is 0, 1 or 2, the matching branch runs every frame: it saves the level,
		// applies it with QualitySettings.SetQualityLevel and shows one of the three indicators,
		// so the plus/minus clicks below need no save of their own.
		if(Quality_graphics == 0)	{
			PlayerPrefs.SetInt("Quality_graphicsss", 0);
			QualitySettings.SetQualityLevel(Quality_graphics);
			low_quality_set.SetActive(true);
			medium_quality_set.SetActive(false);
			High_quality_set.SetActive(false);
			
		}
		if(Quality_graphics == 1)	{
			
			PlayerPrefs.SetInt("Quality_graphicsss", 1);
			QualitySettings.SetQualityLevel(Quality_graphics);
			low_quality_set.SetActive(false);
			medium_quality_set.SetActive(true);
			High_quality_set.SetActive(false);
			
		}
		
		if(Quality_graphics == 2)	{
			
			
			PlayerPrefs.SetInt("Quality_graphicsss", 2);
			QualitySettings.SetQualityLevel(Quality_graphics);
			low_quality_set.SetActive(false);
			medium_quality_set.SetActive(false);
			High_quality_set.SetActive(true);
		}
		
		// A click changes the value by one; the saved value and the applied level follow on the
		// next frame through the branches above.
		if (Input.GetMouseButtonUp(0))
            {
                
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == quality_button_plus){
					Quality_graphics += 1 ;	
				}
		}
		if (Input.GetMouseButtonUp(0))
            {
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == quality_button_minus){
					Quality_graphics -= 1 ;	
				}
		}
		// Holds the range 0 to 2: at 2, plus gives 3 and is cut back to 2; at 0, minus gives -1
		// and is raised to 0, all before the next frame's branches run.
		if(Quality_graphics <= 0){
			Quality_graphics = 0;
		}
		if(Quality_graphics > 2){
			Quality_graphics = 2;
		}
		
		
		// Control mode: 0 shows the arrows indicator, 1 the wheel indicator; the clicks and clamp
		// work like the sound toggle and save under "Control_carsss".
		if(Control_car_1 == 0)	{
			Control_mode_arrows.SetActive(true);
			Control_mode_wheel.SetActive(false);
		}
		
		if(Control_car_1 == 1)	{
			Control_mode_arrows.SetActive(false);
			Control_mode_wheel.SetActive(true);
		}
		
		if (Input.GetMouseButtonUp(0))
            {
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == Control_button_plus){
					Control_car_1 += 1 ;	
					PlayerPrefs.SetInt("Control_carsss", 1);
				}
		}
		if (Input.GetMouseButtonUp(0))
            {
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == Control_button_minus){
					Control_car_1 -= 1 ;	
					PlayerPrefs.SetInt("Control_carsss", 0);
				}
		}
		if(Control_car_1 <= 0){
			Control_car_1 = 0;
		}
		if(Control_car_1 >= 1){
			Control_car_1 = 1;
		}
		
		
		// Quits the application; in the Unity editor Application.Quit has no effect.
		if (Input.GetMouseButtonUp(0))
            {
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == exit_to_menu){
					Application.Quit();
				}
		}
		
		// Loads the garage scene, zeroes every screen flag and shows the loading overlay.
		if (Input.GetMouseButtonUp(0))
            {
                                   
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == garage_but){
					Application.LoadLevel ("Garaze_sc");
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 0;
					MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
					loading_screen.SetActive(true);
				}
		}
		// Opens the game mode panel.
		if (Input.GetMouseButtonUp(0))
            {
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == start_game_but){
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 0;
					MENU_SCREEN_GAME_MODE = 1;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
				}
		}
		if (Input.GetMouseButtonUp(0))
            {
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == back_menu_but1){
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 0;
				 	MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 1;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
				}
		}
		
		// Opens the map panel and clears both mode selections, so the map is chosen with no mode
		// active.
		if (Input.GetMouseButtonUp(0))
            {
                                   
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == select_maps_but){
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 1;
					MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
					Mode_Dostavka_s.DOSTAVKA_MODE_ACTIVE = 0;
					Mode_Dostavka_s.level_dostavka = 0;
					Mode_Dostavka_s.gruz_random = 0;
					CHECKPOINT_MODES.CHECKPOINT_MODE_ACTIVE = 0;
					CHECKPOINT_MODES.level_checkpoint = 0;
				}
		}
		// Goes back from the map panel to the game mode panel, also clearing both mode selections.
		if (Input.GetMouseButtonUp(0))
            {
                                   
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == back_menu_but2_mp){
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 0;
					MENU_SCREEN_GAME_MODE = 1;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
					Mode_Dostavka_s.DOSTAVKA_MODE_ACTIVE = 0;
					Mode_Dostavka_s.level_dostavka = 0;
					Mode_Dostavka_s.gruz_random = 0;
					CHECKPOINT_MODES.CHECKPOINT_MODE_ACTIVE = 0;
					CHECKPOINT_MODES.level_checkpoint = 0;
				}
		}
		
		
		// Starts checkpoint mode and moves on to the map panel; Random.Range with integers
		// excludes the upper bound, so the level is 1 to 5.
		if (Input.GetMouseButtonUp(0))
            {
                                   
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == checkpoint_mode_button){
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 1;
					MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
					Mode_Dostavka_s.DOSTAVKA_MODE_ACTIVE = 0;
					Mode_Dostavka_s.level_dostavka = 0;
					Mode_Dostavka_s.gruz_random = 0;
					CHECKPOINT_MODES.CHECKPOINT_MODE_ACTIVE = 1;
					CHECKPOINT_MODES.level_checkpoint =  Random.Range(1,6);
				}
		}
		// The delivery window is shown on every click, and closed again at once when
		// Garaze.Select_Car is 1, in which case delivery mode starts; with any other car it stays
		// open until its OK button is pressed.
		if (Input.GetMouseButtonUp(0))
            {
                                   
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == dostavka_mode_button){
					winodws_dostavka.SetActive(true);
					if(Garaze.Select_Car == 1){
					winodws_dostavka.SetActive(false);
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 1;
					MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
					Mode_Dostavka_s.DOSTAVKA_MODE_ACTIVE = 1;
					// Level is 1 to 5 and gruz_random is 1 to 6, since the integer upper bound is
					// excluded; checkpoint mode is turned off so only one mode is active.
					Mode_Dostavka_s.level_dostavka =  Random.Range(1,6);
					Mode_Dostavka_s.gruz_random =  Random.Range(1,7);
					CHECKPOINT_MODES.CHECKPOINT_MODE_ACTIVE = 0;
					CHECKPOINT_MODES.level_checkpoint = 0;
					}
				}
		}
		if (Input.GetMouseButtonUp(0))
            {
                                   
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == dostavka_mode_button_ok){
					winodws_dostavka.SetActive(false);
				}
		}
		

		// Choosing the map opens the day or night panel; no map value is stored here, and the
		// weather buttons always load "map1_new".
		if (Input.GetMouseButtonUp(0))
            {
                                   
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == map1_button){
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 1;
					MENU_SCREEN_SELECT_MAPS = 0;
					MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
					
				}
		}
		// Back from the day or night panel to the map panel.
		if (Input.GetMouseButtonUp(0))
            {
                
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == Menu_pogoda_back){
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 1;
					MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
					
				}
		}
		// Day and night both open the weather panel and differ only in DAY_TIME: 0 for day, 1 for
		// night.
		if (Input.GetMouseButtonUp(0))
            {
                
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == Menu_pogoda_DAY){
					MENU_SELECT_POGODA = 1;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 0;
					MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
					DAY_TIME = 0;
				}
		}
		if (Input.GetMouseButtonUp(0))
            {
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == Menu_pogoda_NIGHT){
					MENU_SELECT_POGODA = 1;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 0;
					MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
					DAY_TIME = 1;
				}
		}
		// Back from the weather panel to the day or night panel.
		if (Input.GetMouseButtonUp(0))
            {
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == back_menu_crf){
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 1;
					MENU_SCREEN_SELECT_MAPS = 0;
					MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
				}
		}
		
		
		// Clear and rain differ only in RAIN_ONOFF (0 or 1); both zero every flag, load "map1_new"
		// and show the loading overlay, with the choices kept in the static fields.
		if (Input.GetMouseButtonUp(0))
            {
                
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == Menu_pogode_clear){
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 0;
					MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
					RAIN_ONOFF = 0;
					Application.LoadLevel ("map1_new");
					loading_screen.SetActive(true);
				}
		}
		if (Input.GetMouseButtonUp(0))
            {
                
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == Menu_pogode_rain){
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 0;
					MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
					RAIN_ONOFF = 1;
					Application.LoadLevel ("map1_new");
					loading_screen.SetActive(true);
				}
		}
		
		// Opens the options panel, which holds the toggles handled above.
		if (Input.GetMouseButtonUp(0))
            {
                                   
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == options_but){
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 0;
					MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 0;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 1;
				}
		}
		// Back from options to the main panel.
		if (Input.GetMouseButtonUp(0))
            {
                var ray01 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray01, out hit01))
		if(hit01.collider.gameObject == back_menu_opt_but1){
					MENU_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_POGODA = 0;
					MENU_SCREEN_SELECT_MAPS = 0;
					MENU_SCREEN_GAME_MODE = 0;
					MENU_SCREEN = 1;
					GARAGE_SCREEN = 0;
					OPTIONS_SCREEN = 0;
				}
		}
		
		
		
		// Applies the screen flags to their panels after all clicks are handled, so a navigation
		// click takes effect in the same frame; each panel changes only when its flag is exactly 0
		// or 1.
		if(MENU_SCREEN == 1)	{
			Menu_screen1_showhide.SetActive(true);
		}
		if(MENU_SCREEN == 0)	{
			Menu_screen1_showhide.SetActive(false);
		}
		
		
		if(MENU_SCREEN_GAME_MODE == 1)	{
			Menu_screen_sel_game_modes.SetActive(true);
		}
		if(MENU_SCREEN_GAME_MODE == 0)	{
			Menu_screen_sel_game_modes.SetActive(false);
		}
		
		if(MENU_SCREEN_SELECT_MAPS == 1)	{
			Menu_maps_showhide.SetActive(true);
		}
		if(MENU_SCREEN_SELECT_MAPS == 0)	{
			Menu_maps_showhide.SetActive(false);
		}
		
		if(MENU_SCREEN_SELECT_POGODA == 1)	{
			Menu_pogoda_showhide.SetActive(true);
		}
		if(MENU_SCREEN_SELECT_POGODA == 0)	{
			Menu_pogoda_showhide.SetActive(false);
		}
		
		// Weather panel (clear or rain), separate from the day or night panel shown by
		// MENU_SCREEN_SELECT_POGODA.
		if(MENU_SELECT_POGODA == 1)	{
			Menu_pogode_showhide.SetActive(true);
		}
		if(MENU_SELECT_POGODA == 0)	{
			Menu_pogode_showhide.SetActive(false);
		}
		
		if(OPTIONS_SCREEN == 1)	{
			hide_show_options.SetActive(true);
		}
		if(OPTIONS_SCREEN == 0)	{
			hide_show_options.SetActive(false);
		}
		
		
	
	}
}
