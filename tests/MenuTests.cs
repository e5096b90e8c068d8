// The jobs of "Menu" and "Garaze_sc": the main menu, options, a new game, the delivery choice, the
// garage and the ad buttons.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the menu and garage scenes with scripted clicks, key presses and frame steps, then checks
/// which screens are active, what PlayerPrefs hold and which static mode fields are set. A fresh
/// start already holds 2500 money and sound switched on, as the new-game test shows without any
/// setup. Tests write PlayerPrefs first and then call Restart, so the next start reads those values
/// back. Run returns a log text, which some tests search for screen entries marked with a leading
/// plus and for scene loads.
/// </summary>
public class MenuTests : Game
{
	[Fact]
	public void MainMenuLeadsThroughModeMapAndWeatherIntoTheMap()
	{
		// The log Run returns must list the game mode screen, marked with a leading plus, after
		// Start is clicked.
		Assert.Contains("+Menu_screen_sel_game_modes", Run("click start_game_but"));
		Run("click checkpoint_mode_button");
		Assert.True(Active("Menu_maps_showhide"));
		// Checkpoint mode sets its flag to 1 and draws a level at random, so only the range 1 to 5
		// is checked.
		Assert.Equal(1, CHECKPOINT_MODES.CHECKPOINT_MODE_ACTIVE);
		Assert.InRange(CHECKPOINT_MODES.level_checkpoint, 1, 5);
		Run("click map1_button");
		Assert.True(Active("Menu_pogoda_showhide"));
		Run("click Menu_pogoda_NIGHT");
		Assert.True(Active("Menu_pogode_showhide"));
		// Choosing rain is the last weather step, and it shows the loading screen and then loads
		// map1_new, in that order.
		Assert.Contains("+loading_screen\nscene map1_new\n", Run("click Menu_pogode_rain"));
		// Night is stored as DAY_TIME 1, and rain as RAIN_ONOFF 1.
		Assert.Equal(1, Menu.DAY_TIME);
		Assert.Equal(1, Menu.RAIN_ONOFF);
	}

	[Fact]
	public void EachBackButtonGoesBackOneScreen()
	{
		// Walks forward to the second weather screen so that each back button below has a screen
		// to return from.
		Run("click start_game_but", "click select_maps_but", "click map1_button", "click Menu_pogoda_DAY");
		foreach ((string back, string screen) in new[] { ("back_menu_crf", "Menu_pogoda_showhide"), ("Menu_pogoda_back", "Menu_maps_showhide"),
			("back_menu_but2_mp", "Menu_screen_sel_game_modes"), ("back_menu_but1", "Menu_screen1_showhide") })
		{
			Run("click " + back);
			Assert.True(Active(screen), screen);
			// Exactly one of the five menu screens may be active after each step, so going back
			// must also hide the screen being left.
			Assert.Single(new[] { "Menu_screen1_showhide", "Menu_screen_sel_game_modes", "Menu_maps_showhide", "Menu_pogoda_showhide", "Menu_pogode_showhide" }, Active);
		}
		// Options opens from the start screen, and its back button must hide the options panel as
		// well as show the start screen.
		Run("click options_but", "click back_menu_opt_but1");
		Assert.True(Active("Menu_screen1_showhide"));
		Assert.False(Active("hide_show_options"));
	}

	[Fact]
	public void ExitEndsTheProgram()
	{
		Run("click exit_to_menu");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void OptionsAreSavedAndReadBackOnTheNextStart()
	{
		// Quality needs two plus presses to reach level 2, while the other options are switches
		// that one plus press turns on.
		Run("click options_but", "click MUSIC_button_plus", "click Color_EFF_button_plus", "click BLOOM_EFF_button_plus",
			"click quality_button_plus", "click quality_button_plus", "click Control_button_plus");
		// The choices must come back from saved prefs on a new start, not from memory.
		Restart();
		Run("click options_but");
		foreach (string on in new[] { "MUSIC_ON", "Color_EFF_ON", "Blomm_EFF_ON", "High_quality_set", "Control_mode_wheel" })
			Assert.True(Active(on), on);
		foreach (string off in new[] { "MUSIC_OFF", "Color_EFF_OFF", "Blomm_EFF_OFF", "low_quality_set", "medium_quality_set", "Control_mode_arrows" })
			Assert.False(Active(off), off);
		// High quality is Unity quality level 2.
		Assert.Equal(2, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void OptionsStayWithinTheirRange()
	{
		Run("click options_but");
		foreach (string option in new[] { "MUSIC", "Color_EFF", "BLOOM_EFF", "Control" })
			Run("click " + option + "_button_plus", "click " + option + "_button_plus", "click " + option + "_button_minus");
		// Quality stops at 2 after three plus presses, so one minus gives 1, medium. A frame runs
		// before the level is read.
		Run("click quality_button_plus", "click quality_button_plus", "click quality_button_plus", "click quality_button_minus", "frames 1");
		foreach (string off in new[] { "MUSIC_OFF", "Color_EFF_OFF", "Blomm_EFF_OFF", "Control_mode_arrows", "medium_quality_set" })
			Assert.True(Active(off), off);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		// Two more minus presses from 1 stop at 0, low, which is the lower bound.
		Run("click quality_button_minus", "click quality_button_minus", "frames 1");
		Assert.True(Active("low_quality_set"));
		Assert.Equal(0, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void NewGameSavesStartingMoneyThatTheGarageShows()
	{
		// A first start writes 2500 starting money and turns sound on before any click.
		Assert.Equal(2500, PlayerPrefs.GetInt("money_game"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sounds_ONN_OFFF"));
		Run("click garage_but");
		Assert.Equal("Garaze_sc", Engine.level);
		Assert.Equal("2500", On<GUIText>("MONEY_GUI_TEXT").text);
	}

	[Fact]
	public void SavedGameIsNotStartedAgain()
	{
		// Money is already saved, so the new-game start must leave it at 100. Two frames give the
		// start-up a chance to run.
		PlayerPrefs.SetInt("money_game", 100);
		Restart();
		Run("frames 2");
		Assert.Equal(100, PlayerPrefs.GetInt("money_game"));
	}

	[Fact]
	public void DeliveryNeedsTheVan()
	{
		// When the van is not chosen, the delivery button only opens a notice window and leaves
		// the mode off.
		Run("click start_game_but", "click dostavka_mode_button");
		Assert.True(Active("winodws_dostavka"));
		Assert.Equal(0, Mode_Dostavka_s.DOSTAVKA_MODE_ACTIVE);
		Run("click dostavka_mode_button_ok");
		Assert.False(Active("winodws_dostavka"));

		// After car 1 is chosen, the same button opens the map list, turns delivery on and draws a
		// level from 1 to 5 and a load from 1 to 6.
		ChooseCar(1);
		Run("click start_game_but", "click dostavka_mode_button");
		Assert.False(Active("winodws_dostavka"));
		Assert.True(Active("Menu_maps_showhide"));
		Assert.Equal(1, Mode_Dostavka_s.DOSTAVKA_MODE_ACTIVE);
		Assert.InRange(Mode_Dostavka_s.level_dostavka, 1, 5);
		Assert.InRange(Mode_Dostavka_s.gruz_random, 1, 6);
	}

	[Fact]
	public void GarageBuysAndChoosesACar()
	{
		// 3500 buys car 1 and leaves 500, so car 1 costs 3000.
		PlayerPrefs.SetInt("money_game", 3500);
		Restart();
		Run("click garage_but", "click Select_but_car[1]", "frames 1");
		Assert.True(Active("Cars[1]"));
		Assert.True(Active("Price_car[0]"));
		Run("click buy_car");
		Assert.Equal(500, PlayerPrefs.GetInt("money_game"));
		Assert.Equal(1, PlayerPrefs.GetInt("open_buy_car1"));
		Assert.Equal("500", On<GUIText>("MONEY_GUI_TEXT").text);
		// Choosing a bought car saves Select_cars_enter as 1 and shows the chosen mark.
		Run("click Active_car");
		Assert.Equal(1, PlayerPrefs.GetInt("Select_cars_enter"));
		Assert.True(Active("select_car_m"));
		Assert.Contains("scene Menu", Run("click back_menu"));
	}

	[Fact]
	public void CarButtonsStepThroughThreeCarsAndWrap()
	{
		// Stepping back from car 0 wraps to car 2, and stepping forward from car 2 wraps to car 0.
		Run("click garage_but", "click Select_but_car[0]", "frames 1");
		Assert.Equal(2, Garaze.Select_Car);
		Assert.True(Active("Cars[2]"));
		Run("click Select_but_car[1]", "frames 1");
		Assert.Equal(0, Garaze.Select_Car);
		Assert.True(Active("Cars[0]"));
		Assert.False(Active("Cars[2]"));
	}

	[Fact]
	public void CarsCostMoreThanTheirPriceAndOnlyOwnedOnesCanBeChosen()
	{
		PlayerPrefs.SetInt("money_game", 5000);
		Restart();
		// With 5000, car 2 is not bought: the money and its open flag stay unchanged.
		Run("click garage_but", "click Select_but_car[0]", "click buy_car");
		Assert.Equal(5000, PlayerPrefs.GetInt("money_game"));
		Assert.Equal(0, PlayerPrefs.GetInt("open_buy_car2"));
		// Stepping forward reaches car 1, which is not owned, so the choose button stays hidden
		// until the car is bought for 3000, taking 5000 down to 2000.
		Run("click Select_but_car[0]", "frames 1");
		Assert.False(Active("Active_car"));
		Run("click buy_car");
		Assert.Equal(2000, PlayerPrefs.GetInt("money_game"));
		Assert.True(Active("Active_car"));
	}

	[Fact]
	public void KeySResetsSavedProgress()
	{
		PlayerPrefs.SetInt("money_game", 4000);
		Restart();
		// Key S clears the money, the owned and chosen cars and the new-game flag, and the garage
		// money text shows 0 at once.
		Run("click garage_but", "click Select_but_car[1]", "click buy_car", "click Active_car", "key S");
		Assert.Equal(0, PlayerPrefs.GetInt("money_game"));
		Assert.Equal(0, PlayerPrefs.GetInt("open_buy_car1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Select_cars_enter"));
		Assert.Equal(0, PlayerPrefs.GetInt("new_game_moneys"));
		Assert.Equal("0", On<GUIText>("MONEY_GUI_TEXT").text);
	}

	[Fact]
	public void AdButtonsShowTheirToastAndChangeTheAds()
	{
		AdmobVNTIS ad = On<AdmobVNTIS>("AdmobVNTIS");
		// Each ad button logs its toast text with the number 0 through admob.admob. The
		// interstitial's opened event logs 1.
		Assert.Contains("admob.admob(You've just clicked showBanner, 0)", Run("click clickToShowBanner"));
		Assert.True(ad.bannerShown);
		Assert.Contains("admob.admob(You've just clicked hideBanner, 0)", Run("click clickToHideBanner"));
		Assert.False(ad.bannerShown);
		Assert.Contains("admob.admob(You've just clicked margin, 0)", Run("click clickToShowMargin"));
		// The margin button sets both margins to 0.3. Margin-and-align then sets them to 0.1 and 0
		// and aligns the banner to the parent's bottom.
		Assert.Equal((0.3f, 0.3f), (ad.marginX, ad.marginY));
		Assert.Contains("admob.admob(You've just clicked margin&align, 0)", Run("click clickToShowMarginAndThenAlign"));
		Assert.Equal((0.1f, 0f), (ad.marginX, ad.marginY));
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM }, ad.rules);
		Assert.Contains("admob.admob(You've just clicked rules, 0)", Run("click clickToShowRules"));
		// The rules button replaces the list with left and vertically centred.
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL }, ad.rules);
		Assert.Contains("admob.admob(this text show when AdOpened, 1)", Run("click clicktoloadinterstitial"));
		Assert.True(On<AdmobVNTIS_Interstitial>("AdmobVNTIS_Interstitial").shown);
	}
}
