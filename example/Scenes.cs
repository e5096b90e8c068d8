// The example's builder of the three levels that the scripts load ("Menu", "Garaze_sc", "map1_new"),
// as their scene files would hold them: the scripts on their objects, and every public field that
// they use filled, one object a field, named after it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Index order matters: car 0 is also the target of the shadow, CamManager and Cam_LOOKAT. Car
	/// 1 alone carries the delivery script and cargo. Each car gets the mode-camera and follow
	/// scripts of its own number.
	/// </summary>
	static readonly string[] carNames = { "UAZ_469_CAR", "uaz452", "uaz452_buhanka" };
	/// <summary>
	/// This dictionary is static, so it outlives every level. A button name takes the next grid
	/// place the first time it is seen and keeps that place whenever the name is built again.
	/// </summary>
	static readonly Dictionary<string, Vector3> places = new Dictionary<string, Vector3>();

	public static void Build(string level)
	{
		switch (level)
		{
			case "Menu": BuildMenu(); break;
			case "Garaze_sc": BuildGarage(); break;
			case "map1_new": BuildMap(); break;
			default: throw new ArgumentException("no level " + level);
		}
	}

	static void BuildMenu()
	{
		GameObject view = MainCamera(new Vector3(0, 0, 0));
		Menu menu = Obj("Menu").AddComponent<Menu>();
		// Each screen is a child of the camera and fills the menu field of its own name. Its
		// buttons are its children and fill the fields named after them.
		Buttons(menu, Field(menu, "Menu_screen1_showhide", view), "start_game_but", "garage_but", "options_but", "exit_to_menu");
		Buttons(menu, Field(menu, "Menu_screen_sel_game_modes", view), "checkpoint_mode_button", "dostavka_mode_button", "select_maps_but", "back_menu_but1");
		// The delivery window starts inactive, and so does its OK button under it.
		Buttons(menu, Field(menu, "winodws_dostavka", view, false), "dostavka_mode_button_ok");
		Buttons(menu, Field(menu, "Menu_maps_showhide", view), "map1_button", "back_menu_but2_mp");
		Buttons(menu, Field(menu, "Menu_pogoda_showhide", view), "Menu_pogoda_DAY", "Menu_pogoda_NIGHT", "Menu_pogoda_back");
		Buttons(menu, Field(menu, "Menu_pogode_showhide", view), "Menu_pogode_clear", "Menu_pogode_rain", "back_menu_crf");
		GameObject options = Field(menu, "hide_show_options", view);
		Buttons(menu, options, "MUSIC_button_plus", "MUSIC_button_minus", "Color_EFF_button_plus", "Color_EFF_button_minus",
			"BLOOM_EFF_button_plus", "BLOOM_EFF_button_minus", "quality_button_plus", "quality_button_minus",
			"Control_button_plus", "Control_button_minus", "back_menu_opt_but1");
		Fields(menu, options, "MUSIC_ON", "MUSIC_OFF", "Color_EFF_ON", "Color_EFF_OFF", "Blomm_EFF_ON", "Blomm_EFF_OFF",
			"low_quality_set", "medium_quality_set", "High_quality_set", "Control_mode_arrows", "Control_mode_wheel");
		Field(menu, "loading_screen", view, false);

		// The ad plugin's demo buttons, beside the plugin's banner and interstitial.
		Obj("AdmobVNTIS").AddComponent<AdmobVNTIS>();
		Obj("AdmobVNTIS_Interstitial").AddComponent<AdmobVNTIS_Interstitial>();
		// The demo buttons sit straight under the camera, each with the script of its own name.
		Button("clickToShowBanner", view).AddComponent<clickToShowBanner>();
		Button("clickToHideBanner", view).AddComponent<clickToHideBanner>();
		Button("clickToShowMargin", view).AddComponent<clickToShowMargin>();
		Button("clickToShowMarginAndThenAlign", view).AddComponent<clickToShowMarginAndThenAlign>();
		Button("clickToShowRules", view).AddComponent<clickToShowRules>();
		Button("clicktoloadinterstitial", view).AddComponent<clicktoloadinterstitial>();
	}

	static void BuildGarage()
	{
		GameObject view = MainCamera(new Vector3(0, 0, 0));
		Garaze garage = Obj("Garaze").AddComponent<Garaze>();
		garage.Cars = Row("Cars", 5, null);
		garage.Price_car = Row("Price_car", 4, view);
		// The two select buttons are named with their index, as Row names its objects, so "click
		// Select_but_car[1]" finds the second.
		garage.Select_but_car = new[] { Button("Select_but_car[0]", view), Button("Select_but_car[1]", view) };
		Buttons(garage, view, "back_menu", "buy_car", "Active_car");
		Field(garage, "select_car_m", view);
		garage.MONEY_GUI_TEXT = Obj("MONEY_GUI_TEXT", view).AddComponent<GUIText>();
	}

	static void BuildMap()
	{
		// One material is both the scene's skybox and, below, the weather's sky01.
		Material day = new Material(Shader.Find("RenderFX/Skybox")) { name = "sky01" };
		RenderSettings.skybox = day;
		RenderSettings.fog = false;
		RenderSettings.ambientLight = new Color(0.2f, 0.2f, 0.2f);

		// This camera also carries the listener and the two image effects that Settings_game
		// holds.
		GameObject camera = MainCamera(new Vector3(0, 3, -8));
		camera.AddComponent<AudioListener>();
		Settings_game settings = Obj("Settings_game").AddComponent<Settings_game>();
		settings.POST_EFFECTS_COLOR_CORRECTION = camera.AddComponent<ColorCorrectionCurves>();
		settings.POST_EFFECTS_FAST_BLOOM = camera.AddComponent<FastBloom>();
		Obj("OnOffSounds").AddComponent<OnOffSounds>().Music_Listern = camera;
		// Centred at y -0.5 with a height of 1, the ground's top is at y 0; it is solid, not a
		// trigger.
		Box("ground", new Vector3(0, -0.5f, 0), new Vector3(1000, 1, 1000), false);

		// Five checkpoint tracks of four, and five delivery routes of one drop point.
		GameObject[] tracks = Row("checkpoint_track", 5, null, false);
		// Checkpoint i belongs to track i / 4 and is number i % 4 + 1 on it: i = 6 gives
		// "chekpoint3" on track 1 at (75, 1, 60). Their tracks are inactive, so all twenty start
		// inactive in the hierarchy.
		GameObject[] checkpoints = Enumerable.Range(0, 20).Select(i =>
			Box("chekpoint" + (i % 4 + 1), new Vector3(25 * (i % 4 + 1), 1, 30 * (i / 4 + 1)), new Vector3(6, 4, 6), true, tracks[i / 4])).ToArray();
		GameObject[] routes = Row("dostavka_track", 5, null, false);
		// Each route holds one drop trigger. All five are named "chek_dostavka1" and stand in a
		// column at x -30, spaced 30 apart in z.
		GameObject[] drops = Enumerable.Range(0, 5).Select(i =>
			Box("chek_dostavka1", new Vector3(-30, 1, 30 * (i + 1)), new Vector3(6, 4, 6), true, routes[i])).ToArray();

		// Both pointer scripts sit on the one inactive arrow and start disabled. Each gets the
		// flat array of all its targets, not a single track.
		GameObject arrow = Obj("strelochka", null, false);
		arrow.transform.position = new Vector3(0, 5, 0);
		lookAts toCheckpoint = arrow.AddComponent<lookAts>();
		toCheckpoint.point1 = checkpoints;
		toCheckpoint.enabled = false;
		lookAts_dostavka toDrop = arrow.AddComponent<lookAts_dostavka>();
		toDrop.point1 = drops;
		toDrop.enabled = false;

		// The three cars share one set of tracks, icons and HUD.
		GameObject[] icons = Row("checkpoint_ico", 4, camera);
		GameObject raceHud = Obj("checkpoint_showhide_hud", camera);
		GameObject[] finishHud = Row("finish_checkpoints_hud", 1, camera, false);
		GameObject backToMenu = Button("back_menu_ch", finishHud[0]);
		GameObject[] hideHud = Row("hide_hud", 2, camera);
		GameObject mobileHud = Obj("mobile_hud", camera);
		GameObject cameraButton = Button("Camera_button", camera);

		Game_manager_s manager = Obj("Game_manager_s").AddComponent<Game_manager_s>();
		manager.strelochka = arrow;
		manager.look_at_checkpoints_script = toCheckpoint;
		manager.look_at_checkpoints_script1 = toDrop;
		// The manager's cars_game and the local cars are one array, so filling cars below fills
		// the field.
		GameObject[] cars = manager.cars_game = new GameObject[3];
		GameObject[] pivots = new GameObject[3];
		manager.CHECKPOINT_MODES_SCRIPT = new CHECKPOINT_MODES[3];
		for (int i = 0; i < 3; i++)
		{
			// All three cars start at the same place as solid boxes tagged "Car Collider" with a
			// mass of 1500. Each gets its own disabled CHECKPOINT_MODES, and all of them share the
			// same tracks, icons and HUD.
			cars[i] = Box(carNames[i], new Vector3(0, 1, 0), new Vector3(2, 1.5f, 4), false);
			cars[i].tag = "Car Collider";
			cars[i].AddComponent<Rigidbody>().mass = 1500;
			cars[i].AddComponent<CarControllerV2>();
			CHECKPOINT_MODES race = manager.CHECKPOINT_MODES_SCRIPT[i] = cars[i].AddComponent<CHECKPOINT_MODES>();
			race.enabled = false;
			race.checkpoint_track = tracks;
			race.checkpoint_object = checkpoints;
			race.checkpoint_ico = icons;
			race.checkpoint_showhide_hud = raceHud;
			race.finish_checkpoints_hud = finishHud;
			race.hide_hud = hideHud;
			race.back_menu_ch = backToMenu;
			race.mobile_hud = mobileHud;
			AntiRollBar bar = cars[i].AddComponent<AntiRollBar>();
			// The two wheels sit at local x -0.8 and 0.8, half a unit below and 1.2 ahead of the
			// car's centre.
			bar.WheelL = Wheel("WheelL", cars[i], -0.8f);
			bar.WheelR = Wheel("WheelR", cars[i], 0.8f);
			pivots[i] = Obj("Camera_PIVOT_ENTITY", cars[i]);
		}
		// Each car's pivot is the target of that car's mode-camera script and of the follow script
		// with the same number. Both kinds start disabled.
		manager.MODE_CAMERA_Script1 = ModeCamera<MODE_CAMERA>(cars[0], pivots[0], cameraButton);
		manager.MODE_CAMERA_Script2 = ModeCamera<MODE_CAMERA2>(cars[1], pivots[1], cameraButton);
		manager.MODE_CAMERA_Script3 = ModeCamera<MODE_CAMERA3>(cars[2], pivots[2], cameraButton);
		manager.CameraScript1 = Follow<SmoothCameraC>(camera, pivots[0]);
		manager.CameraScript2 = Follow<SmoothCameraC2>(camera, pivots[1]);
		manager.CameraScript3 = Follow<SmoothCameraC3>(camera, pivots[2]);

		// The delivery van carries the six cargoes.
		Mode_Dostavka_s delivery = cars[1].AddComponent<Mode_Dostavka_s>();
		delivery.enabled = false;
		delivery.dostavka_track = routes;
		delivery.dostavka_object = drops;
		delivery.gruz_obj = Row("gruz_obj", 6, cars[1], false);
		foreach (GameObject cargo in delivery.gruz_obj)
		{
			cargo.transform.localPosition = new Vector3(0, 1, -1.5f);
			cargo.AddComponent<dostavka_gruz>().cars = new[] { cars[1].transform };
		}
		manager.DOSTAVKA_MODES_SCRIPT = new[] { delivery };

		GAME_PAUSE pause = Obj("GAME_PAUSE").AddComponent<GAME_PAUSE>();
		// PAUSE_HIDE_SHOW starts inactive, with the resume and exit buttons under it. The other
		// pause buttons hang straight off the camera.
		Buttons(pause, Field(pause, "PAUSE_HIDE_SHOW", camera, false), "Pause_resume", "Pause_exit_to_menu");
		Buttons(pause, camera, "pause_button_game", "light_truck_button", "privod_sp_button", "radio_button_on");
		Fields(pause, camera, "MOBILE_GUI3", "PAUSE_ALL_HIDE_BUTTONS", "PAUSE_ALL_HIDE_LIGHT_FLARE", "light_truck_button_GREEN",
			"light_truck_button_RED", "mobile_gui_checkpoints", "zad_privod_sp", "per_privod_sp", "full_privod_sp");
		// The four finish HUDs start inactive. The first holds the finish exit button, and the
		// fourth holds the exit and restart buttons.
		pause.finish_dostavka_huds = Row("finish_dostavka_huds", 4, camera, false);
		Buttons(pause, pause.finish_dostavka_huds[0], "Finish_exit_to_menu");
		Buttons(pause, pause.finish_dostavka_huds[3], "GM_exit_to_menu", "restart_button");
		Buttons(pause, Field(pause, "radio_button_active", camera, false), "radio_on_off", "radio_next_truack_button");
		Obj("pause_esc").AddComponent<pause_esc>();

		GameObject radio = Obj("MusicManagerS");
		radio.AddComponent<AudioSource>();
		MusicManagerS music = radio.AddComponent<MusicManagerS>();
		// Song i has 22050 × i samples at 44100 Hz, so the three songs last 0.5, 1 and 1.5
		// seconds.
		music.songs = Enumerable.Range(1, 3).Select(i => AudioClip.Create("song" + i, 22050 * i, 2, 44100, false)).ToArray();
		Fields(music, camera, "On_radio_but", "Off_radio_but");

		Pogoda weather = Obj("Pogoda").AddComponent<Pogoda>();
		Field(weather, "LIGHT_DIRECTIONAL_CLAER", null, false);
		Field(weather, "RAIN_SYSTEM", null, false);
		weather.Sun_light = Sun("Sun_light");
		weather.Sun_light2 = Sun("Sun_light2");
		weather.sky01 = day;
		weather.night = new Material(Shader.Find("RenderFX/Skybox")) { name = "night" };

		// The driving world.
		GameObject water = Box("Water_triger", new Vector3(0, 1, -40), new Vector3(10, 4, 10), true);
		Water_triger inWater = water.AddComponent<Water_triger>();
		Water_part_pos spray = Field(inWater, "Water_particles", null, false).AddComponent<Water_part_pos>();
		spray.Water_mesh_Y = water;
		spray.Car_mesh = cars;
		spray.Y_pos = 0.5f;
		inWater.Smoke_cars = Row("Smoke_cars", 2, null);
		// The dirt patch is a trigger, while the wall and the crate are solid. Only the crate has
		// a rigidbody; it is a unit cube whose bottom starts a quarter unit above the ground.
		Box("Dirt_collide", new Vector3(0, 1, -70), new Vector3(10, 4, 10), true).AddComponent<Dirt_collide>();
		Box("distruction", new Vector3(30, 1, -20), new Vector3(1, 2, 6), false).AddComponent<distruction>();
		GameObject crate = Box("DistructObject", new Vector3(-30, 0.75f, -20), new Vector3(1, 1, 1), false);
		crate.AddComponent<Rigidbody>();
		crate.AddComponent<DistructObject>();
		Obj("shadows").AddComponent<shadows>().entity = cars[0].transform;
		GameObject particle = Obj("color_set");
		particle.AddComponent<Renderer>().material = new Material(Shader.Find("Particles/Additive")) { name = "particle" };
		particle.AddComponent<color_set>().colors = new Color(1, 0.5f, 0);

		GameObject rig = Obj("CamManager");
		rig.AddComponent<SmoothFollow>();
		rig.AddComponent<MouseOrbit>();
		rig.AddComponent<CamManager>().target = cars[0];
		Cam_LOOKAT look = Obj("Cam_LOOKAT").AddComponent<Cam_LOOKAT>();
		look.Target_cam = pivots[0].transform;
		look.speed = 1;
	}

	/// <summary>
	/// The parent is set before SetActive. Passing false makes the object itself inactive, so
	/// anything later placed under it is inactive in the hierarchy too.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject(name);
		if (parent != null)
			o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// Objects are named by field and index, so Row("Cars", 5, ...) gives Cars[0] to Cars[4], all
	/// with the same parent and active flag.
	/// </summary>
	static GameObject[] Row(string field, int count, GameObject parent, bool active = true)
	{
		return Enumerable.Range(0, count).Select(i => Obj(field + "[" + i + "]", parent, active)).ToArray();
	}

	static GameObject MainCamera(Vector3 position)
	{
		GameObject view = Obj("MainCamera");
		view.tag = "MainCamera";
		view.AddComponent<Camera>();
		view.transform.position = position;
		return view;
	}

	// A button is a box before the main camera. Each name keeps its own place in every level, so
	// that a click never lands on a button that its own click has just shown or loaded.
	static GameObject Button(string name, GameObject parent)
	{
		GameObject button = Obj(name, parent);
		Vector3 place;
		if (!places.TryGetValue(name, out place))
			places[name] = place = new Vector3(places.Count % 10 - 4.5f, places.Count / 10 - 4, 3);
		// The place is local to the parent, and every parent passed here is the camera or an
		// object under it.
		button.transform.localPosition = place;
		// The half-unit box gives a click's ray something to hit.
		button.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		return button;
	}

	static GameObject Box(string name, Vector3 position, Vector3 size, bool trigger, GameObject parent = null)
	{
		GameObject o = Obj(name, parent);
		o.transform.position = position;
		BoxCollider box = o.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return o;
	}

	static WheelCollider Wheel(string name, GameObject car, float x)
	{
		GameObject o = Obj(name, car);
		o.transform.localPosition = new Vector3(x, -0.5f, 1.2f);
		WheelCollider wheel = o.AddComponent<WheelCollider>();
		wheel.radius = 0.4f;
		wheel.suspensionDistance = 0.3f;
		return wheel;
	}

	static Light Sun(string name)
	{
		GameObject o = Obj(name);
		o.transform.localEulerAngles = new Vector3(50, -30, 0);
		Light light = o.AddComponent<Light>();
		light.color = new Color(1, 0.9f, 0.7f);
		return light;
	}

	static T ModeCamera<T>(GameObject car, GameObject pivot, GameObject button) where T : MonoBehaviour, new()
	{
		T script = car.AddComponent<T>();
		script.enabled = false;
		Set(script, "Camera_PIVOT_ENTITY", pivot);
		Set(script, "Camera_button", button);
		return script;
	}

	static T Follow<T>(GameObject camera, GameObject pivot) where T : MonoBehaviour, new()
	{
		T script = camera.AddComponent<T>();
		script.enabled = false;
		Set(script, "target", pivot.transform);
		return script;
	}

	// Plain fields are filled by name, as a scene file fills them.
	static void Set(MonoBehaviour script, string field, object value)
	{
		script.GetType().GetField(field).SetValue(script, value);
	}

	/// <summary>
	/// The object is named exactly as the field it fills, so a command can find it by the field's
	/// name.
	/// </summary>
	static GameObject Field(MonoBehaviour script, string field, GameObject parent, bool active = true)
	{
		GameObject o = Obj(field, parent, active);
		Set(script, field, o);
		return o;
	}

	static void Fields(MonoBehaviour script, GameObject parent, params string[] fields)
	{
		foreach (string field in fields)
			Field(script, field, parent);
	}

	static void Buttons(MonoBehaviour script, GameObject parent, params string[] fields)
	{
		foreach (string field in fields)
			Set(script, field, Button(field, parent));
	}
}
