// The jobs of "map1_new" that the game's modes and buttons run: set-up, the checkpoint race, the
// delivery, pause, the truck buttons and the radio.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The tests drive the game only through the player's commands ("click", "move", "speed", "frames",
/// "key") and then read active objects, the scripts' statics and the saved money.
/// </summary>
public class MapTests : Game
{
	[Fact]
	public void OnlyTheChosenCarIsSetUp()
	{
		// The index into this array is the car number saved by ChooseCar, so car 1 must bring up
		// uaz452 alone.
		string[] cars = { "UAZ_469_CAR", "uaz452", "uaz452_buhanka" };
		for (int car = 0; car < 3; car++)
		{
			ChooseCar(car);
			ToMap("checkpoint_mode_button");
			GameObject chosen = Find(cars[car]);
			// Where(Active) keeps the names whose objects are live, so the one-element array
			// proves that the other two cars are off.
			Assert.Equal(new[] { cars[car] }, cars.Where(Active));
			// Each car has its own camera script, so for car 2 the expected flags are false,
			// false, true.
			Assert.Equal(new[] { car == 0, car == 1, car == 2 }, new Behaviour[] { On<SmoothCameraC>("MainCamera"), On<SmoothCameraC2>("MainCamera"), On<SmoothCameraC3>("MainCamera") }.Select(s => s.enabled));
			// Indexing by car picks the chosen car's own mode camera script out of the three.
			Assert.True(new Behaviour[] { chosen.GetComponent<MODE_CAMERA>(), chosen.GetComponent<MODE_CAMERA2>(), chosen.GetComponent<MODE_CAMERA3>() }[car].enabled);
			Assert.True(chosen.GetComponent<CHECKPOINT_MODES>().enabled);
			Assert.True(Active("strelochka"));
			Assert.True(On<lookAts>("strelochka").enabled);
			// The arrow must follow the checkpoints, not the delivery points.
			Assert.False(On<lookAts_dostavka>("strelochka").enabled);
		}
	}

	[Fact]
	public void FreeRideRunsNoMode()
	{
		ToMap("select_maps_but");
		Assert.True(Active("UAZ_469_CAR"));
		Assert.False(On<CHECKPOINT_MODES>("UAZ_469_CAR").enabled);
		Assert.False(On<Mode_Dostavka_s>("uaz452").enabled);
		Assert.False(Active("strelochka"));
		// Neither mode shows any of its tracks, indices 0 to 4.
		Assert.DoesNotContain(Enumerable.Range(0, 5), i => Active("checkpoint_track[" + i + "]") || Active("dostavka_track[" + i + "]"));
	}

	[Fact]
	public void CheckpointRaceRunsToTheFinishAndPays()
	{
		ToMap("checkpoint_mode_button");
		int level = CHECKPOINT_MODES.level_checkpoint;
		// Only the track of the chosen level is live: level 3 leaves just checkpoint_track[2].
		Assert.Equal(new[] { level - 1 }, Enumerable.Range(0, 5).Where(i => Active("checkpoint_track[" + i + "]")));
		for (int k = 1; k <= 4; k++)
		{
			Run("move UAZ_469_CAR chekpoint" + k);
			// Each checkpoint passed hides one icon: after k = 1, three of the four remain.
			Assert.Equal(4 - k, Enumerable.Range(0, 4).Count(i => Active("checkpoint_ico[" + i + "]")));
		}
		// The finish screen shows only after one more frame.
		Run("frames 1");
		Assert.True(Active("finish_checkpoints_hud[0]"));
		Assert.False(Active("hide_hud[0]") || Active("hide_hud[1]") || Active("mobile_hud"));
		Assert.Contains("scene Menu", Run("click back_menu_ch"));
		// 2500 is the money at start, as the game-over test shows, and a finished race adds 300.
		Assert.Equal(2800, PlayerPrefs.GetInt("money_game"));
	}

	// Each level runs its own track: its checkpoints go in turn, and the arrow turns to the next.
	[Fact]
	public void EveryLevelHasItsTrackAndTheArrowFollowsIt()
	{
		for (int level = 1; level <= 5; level++)
		{
			Run("click start_game_but", "click checkpoint_mode_button");
			// The level is set between choosing the mode and loading the map, and ToMap(null)
			// clicks no mode again, so the map opens on this level.
			CHECKPOINT_MODES.level_checkpoint = level;
			ToMap(null);
			Assert.True(Active("checkpoint_track[" + (level - 1) + "]"));
			for (int k = 1; k <= 4; k++)
			{
				// The checkpoint is looked up before it is passed, because Find returns only live
				// objects.
				GameObject checkpoint = Find("chekpoint" + k);
				Run("frames 5");
				AssertArrowAt(checkpoint);
				Run("move UAZ_469_CAR chekpoint" + k);
				// The stored reference is checked because a destroyed object turns false while a
				// deactivated one only leaves the hierarchy.
				Assert.False(checkpoint && checkpoint.activeInHierarchy);
			}
			Run("click back_menu_ch");
			// One race per level, each paying 300: after level 3 the saved money is 2500 + 900 =
			// 3400.
			Assert.Equal(2500 + 300 * level, PlayerPrefs.GetInt("money_game"));
		}
	}

	static void AssertArrowAt(GameObject target)
	{
		Vector3 to = target.transform.position - Find("strelochka").transform.position;
		// Atan2(x, z) gives the heading from +z toward +x; adding 360 and taking the remainder
		// puts it in 0 to 360 like eulerAngles.y, so a target at (-1, 0, 0) gives -90 and then
		// 270, compared to two decimal places.
		Assert.Equal((Math.Atan2(to.x, to.z) * 180 / Math.PI + 360) % 360, Find("strelochka").transform.eulerAngles.y, 2);
	}

	[Fact]
	public void DeliveryFinishesWhenTheVanStopsAtTheDropPoint()
	{
		// Car 1 is the van uaz452, the car this mode runs on.
		ChooseCar(1);
		ToMap("dostavka_mode_button");
		Assert.True(On<Mode_Dostavka_s>("uaz452").enabled);
		Assert.True(Active("dostavka_track[" + (Mode_Dostavka_s.level_dostavka - 1) + "]"));
		// Exactly one of the six cargo objects is shown, the one at gruz_random - 1.
		Assert.Equal(new[] { Mode_Dostavka_s.gruz_random - 1 }, Enumerable.Range(0, 6).Where(i => Active("gruz_obj[" + i + "]")));
		Run("move uaz452 chek_dostavka1", "frames 1");
		Assert.Equal(1, Mode_Dostavka_s.finish_dostavka);
		Assert.True(Active("finish_dostavka_huds[0]"));
		Assert.Contains("scene Menu", Run("click Finish_exit_to_menu"));
		Assert.Equal(2800, PlayerPrefs.GetInt("money_game"));
	}

	[Fact]
	public void EveryRouteAndCargoCanBeDelivered()
	{
		ChooseCar(1);
		for (int cargo = 1; cargo <= 6; cargo++)
		{
			// Cargo 1 to 6 goes on levels 1, 2, 3, 4, 5 and then 1 again, as (6 - 1) % 5 + 1 = 1.
			int level = (cargo - 1) % 5 + 1;
			Run("click start_game_but", "click dostavka_mode_button");
			Mode_Dostavka_s.level_dostavka = level;
			Mode_Dostavka_s.gruz_random = cargo;
			ToMap(null);
			Assert.Equal(new[] { level - 1 }, Enumerable.Range(0, 5).Where(i => Active("dostavka_track[" + i + "]")));
			Assert.Equal(new[] { cargo - 1 }, Enumerable.Range(0, 6).Where(i => Active("gruz_obj[" + i + "]")));
			Run("frames 5");
			AssertArrowAt(Find("chek_dostavka1"));
			Run("move uaz452 chek_dostavka1");
			Assert.False(Active("chek_dostavka1"));
			Run("click Finish_exit_to_menu");
		}
		// Six deliveries at 300 each: 2500 + 1800 = 4300.
		Assert.Equal(2500 + 6 * 300, PlayerPrefs.GetInt("money_game"));
	}

	[Fact]
	public void DrivingThroughTheDropPointFastDoesNotFinish()
	{
		ChooseCar(1);
		ToMap("dostavka_mode_button");
		// Unlike the slow arrival above, a van moving at 2 when it reaches the drop point does not
		// finish.
		Run("speed uaz452 0 0 2", "move uaz452 chek_dostavka1");
		Assert.Equal(0, Mode_Dostavka_s.finish_dostavka);
	}

	// The van leaves its cargo behind: stopped, nothing happens; moving, the game is over.
	void LoseCargo()
	{
		ChooseCar(1);
		ToMap("dostavka_mode_button");
		// The cargo is set 20 behind the van and given twenty frames while the van stands still,
		// which must not end the game.
		Run("move gruz_obj[" + (Mode_Dostavka_s.gruz_random - 1) + "] 0 1 -20", "frames 20");
		Assert.Equal(0, GAME_PAUSE.game_over);
		// Only once the van moves without its cargo does the game end and the lose screen at index
		// 3 show.
		Run("speed uaz452 0 0 1", "frames 20");
		Assert.Equal(1, GAME_PAUSE.game_over);
		Assert.True(Active("finish_dostavka_huds[3]"));
	}

	[Fact]
	public void CargoLeftBehindIsGameOver()
	{
		LoseCargo();
		Assert.Contains("scene Menu", Run("click GM_exit_to_menu"));
		Assert.Equal(0, Mode_Dostavka_s.DOSTAVKA_MODE_ACTIVE);
		// A lost delivery pays nothing, so the money stays at its starting 2500.
		Assert.Equal(2500, PlayerPrefs.GetInt("money_game"));
	}

	[Fact]
	public void RestartStartsANewDelivery()
	{
		LoseCargo();
		// Restart reloads the map itself rather than going back to the menu.
		Assert.Contains("scene map1_new", Run("click restart_button"));
		Assert.Equal(0, GAME_PAUSE.game_over);
		Assert.False(Active("finish_dostavka_huds[3]"));
		Assert.True(On<Mode_Dostavka_s>("uaz452").enabled);
		Assert.True(Active("dostavka_track[" + (Mode_Dostavka_s.level_dostavka - 1) + "]"));
	}

	[Fact]
	public void PauseStopsTheGameUntilResumed()
	{
		ToMap("select_maps_but");
		Run("click pause_button_game");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Active("PAUSE_HIDE_SHOW"));
		Vector3 stopped = Find("UAZ_469_CAR").transform.position;
		Run("speed UAZ_469_CAR 0 0 10", "frames 5");
		// While the time scale is 0 the car keeps its place even though it has been given a speed.
		Assert.Equal(stopped, Find("UAZ_469_CAR").transform.position);
		Run("click Pause_resume", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Active("PAUSE_HIDE_SHOW"));
		// Escape and Q each pause on one press and resume on the next, with a frame between the
		// presses.
		foreach (string key in new[] { "Escape", "Q" })
		{
			Run("key " + key, "frames 1");
			Assert.Equal(0, Time.timeScale);
			Run("key " + key, "frames 1");
			Assert.Equal(1, Time.timeScale);
		}
		Run("key Escape");
		Assert.Contains("scene Menu", Run("click Pause_exit_to_menu"));
		// Going to the menu from the pause screen must clear the paused flag.
		Assert.Equal(0, GAME_PAUSE.PAUSED_GAME);
	}

	[Fact]
	public void TruckButtonsSwitchTheirIcons()
	{
		ToMap("select_maps_but");
		Run("click light_truck_button");
		Assert.True(Active("light_truck_button_GREEN") && Active("PAUSE_ALL_HIDE_LIGHT_FLARE") && !Active("light_truck_button_RED"));
		Run("click light_truck_button");
		Assert.True(Active("light_truck_button_RED") && !Active("PAUSE_ALL_HIDE_LIGHT_FLARE") && !Active("light_truck_button_GREEN"));
		// Each click moves the drive on by one, per, then full, then back to zad, and exactly one
		// of the three icons shows after each.
		foreach (string drive in new[] { "per_privod_sp", "full_privod_sp", "zad_privod_sp" })
		{
			Run("click privod_sp_button", "frames 1");
			Assert.Equal(new[] { drive }, new[] { "zad_privod_sp", "per_privod_sp", "full_privod_sp" }.Where(Active));
		}
		Run("click radio_button_on");
		Assert.True(Active("radio_on_off") && Active("radio_next_truack_button"));
		Run("click radio_button_on");
		Assert.False(Active("radio_button_active"));
	}

	[Fact]
	public void RadioPlaysClipsOneAfterAnother()
	{
		ToMap("select_maps_but");
		AudioSource radio = On<AudioSource>("MusicManagerS");
		Assert.True(radio.isPlaying);
		int starts = 0;
		for (int frame = 0; frame < 200; frame++)
		{
			float last = radio.time;
			Run("frames 1");
			// A fall in the playing time means that a clip ended or a new one began, so each fall
			// counts as one start.
			starts += radio.time < last ? 1 : 0;
		}
		Assert.InRange(starts, 2, 8);
	}

	[Fact]
	public void RadioPausesResumesSkipsAndMutesWithTheGame()
	{
		ToMap("select_maps_but");
		AudioSource radio = On<AudioSource>("MusicManagerS");
		// The first click opens the radio's panel; the second turns the radio off.
		Run("click radio_button_on", "click radio_on_off");
		Assert.False(radio.isPlaying);
		Assert.True(Active("Off_radio_but") && !Active("On_radio_but"));
		Run("click radio_on_off");
		Assert.True(radio.isPlaying);
		Assert.True(Active("On_radio_but") && !Active("Off_radio_but"));
		foreach (string skip in new[] { "click radio_next_truack_button", "key T" })
		{
			Run("frames 10");
			Run(skip);
			// Ten frames let the time grow, so a time under 0.05 after the skip shows that a new
			// clip started; the skip's name is the failure message.
			Assert.True(radio.isPlaying && radio.time < 0.05f, skip);
		}
		Assert.False(radio.mute);
		Run("click pause_button_game");
		// Pausing mutes the radio, and resuming unmutes it.
		Assert.True(radio.mute);
		Run("click Pause_resume");
		Assert.False(radio.mute);
	}
}
