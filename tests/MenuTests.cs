/*
 * Walks the menu scene's screens, tracked by MenuGUI_FT.IamIn, and checks navigation, level and
 * bus locks, buying buses with coins, product requests, sound settings and the bundle offer
 * dialog. ToThemes and ToBuses reach theme and bus selection through the same taps and waits as
 * PlayLevel, and most asserts follow waits long enough for a screen transition. GoogleIAB.Asked
 * records each product request in order, and in these tests a purchase unlocks content only after
 * markPaidForTest. MobileNativeDialog.Open holds the shown dialog, and the answer command replies
 * to it.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	static MenuGUI_FT ToThemes ()
	{
		MenuGUI_FT menu = Menu ();
		Run ("tap Btn_Play", "wait 2.5", "tap selectMode_CareerBtn", "wait 3");
		return menu;
	}

	static MenuGUI_FT ToBuses ()
	{
		MenuGUI_FT menu = ToThemes ();
		// Theme 1 level 1 is unlocked by the menu's own seeding, so this tap reaches bus
		// selection.
		Run ("tap Theme1_Level1", "wait 2.5");
		return menu;
	}

	[Fact]
	public void MenuOpensWithSeededProgressLockIconsCoinsAndSoundIcon ()
	{
		// Volume 0 before the menu starts makes it open with the sound icon off and Sound false;
		// theme 2's seeded 3 survives the menu's defaults.
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_2, 3);
		AudioListener.volume = 0;

		MenuGUI_FT menu = Menu ();

		Assert.Equal (0, PlayerPrefs.GetInt (gameEnum.myTotalDollars));
		Assert.True (PlayerPrefs.HasKey (gameEnum.myTotalDollars));
		Assert.Equal (1, PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_1));
		Assert.Equal (3, PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_2));
		Assert.Equal ("false", PlayerPrefs.GetString (gameEnum.Truck2UnLocked));
		Assert.Equal ("false", PlayerPrefs.GetString (gameEnum.Truck5UnLocked));
		// Child 0 of a level button is active for level 2 of theme 1, at a count of 1, and for
		// level 4 of theme 2, at a count of 3, and inactive for the unlocked levels.
		Assert.False (menu.Theme1_Level1.transform.GetChild (0).gameObject.activeSelf);
		Assert.True (menu.Theme1_Level2.transform.GetChild (0).gameObject.activeSelf);
		Assert.False (menu.Theme2_Level3.transform.GetChild (0).gameObject.activeSelf);
		Assert.True (menu.Theme2_Level4.transform.GetChild (0).gameObject.activeSelf);
		Assert.Equal ("0", menu.myTotalDoll.text);
		Assert.Same (menu.Sound_Off_Texture, menu.Btn_Sound.texture);
		Assert.False (MenuGUI_FT.Sound);
		Assert.Equal ("menu", menu.IamIn);
		Assert.Contains ("[ad] MENU_page", Out.ToString ());
	}

	[Fact]
	public void PlayOpensTheModeScreenAndBackReturns ()
	{
		MenuGUI_FT menu = Menu ();

		// The mode screen takes over between 1 and 2.5 seconds after the tap.
		Run ("tap Btn_Play", "wait 1");
		Assert.Equal ("menu", menu.IamIn);
		Run ("wait 1.5");
		Assert.Equal ("selectMode", menu.IamIn);
		Run ("tap selectMode_Back", "wait 2.5");
		Assert.Equal ("menu", menu.IamIn);
	}

	[Fact]
	public void CareerOpensThemesAndAnUnlockedLevelOpensBusSelection ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_2, 2);
		MenuGUI_FT menu = ToThemes ();
		Assert.Equal ("selectTheme", menu.IamIn);
		Assert.False (MenuGUI_FT.freeModeActivated);

		// Theme 2's level 3 is locked at a count of 2, so tapping it changes neither the screen
		// nor the level name.
		Run ("tap selectTheme_Next", "tap Theme2_Level3", "wait 2.5");
		Assert.Equal ("selectTheme", menu.IamIn);
		Assert.NotEqual ("LEVEL2_3", JControlledCar.myLevelname);

		// Level 2 of theme 2 opens bus selection and records overall level 7, which equals (2 - 1)
		// × 5 + 2.
		Run ("tap Theme2_Level2", "wait 2.5");
		Assert.Equal ("truckselection", menu.IamIn);
		Assert.Equal ("LEVEL2_2", JControlledCar.myLevelname);
		Assert.Equal (2, JControlledCar.CurrentTheme);
		Assert.Equal (7, JControlledCar.CurrentLevelNew);
		Assert.Equal (2, JControlledCar.CurrentThemeLevel);
	}

	[Fact]
	public void ThemeIndexStaysWithinOneToFourAndOnlyTheShownThemeTakesTaps ()
	{
		MenuGUI_FT menu = ToThemes ();

		// Four Next taps from theme 1 stop at theme 4, and a tap on the hidden theme 1 button is
		// ignored.
		Run ("tap selectTheme_Next", "tap selectTheme_Next", "tap selectTheme_Next", "tap selectTheme_Next");
		Assert.True (menu.Theme4Group.activeSelf);
		Assert.False (menu.Theme3Group.activeSelf);
		Run ("tap Theme1_Level1", "wait 2.5");
		Assert.Equal ("selectTheme", menu.IamIn);
		// Leaving for the mode screen and entering Career again starts at theme 1, so one Next
		// shows theme 2.
		Run ("tap selectTheme_Back", "wait 2.5", "tap selectMode_CareerBtn", "wait 3", "tap selectTheme_Next");
		Assert.True (menu.Theme2Group.activeSelf);

		// Four Prev taps stop at theme 1, where Theme1_Level1 takes the tap again.
		for (int i = 0; i < 4; i++)
			Run ("tap selectTheme_Prev");
		Assert.True (menu.Theme1Group.activeSelf);
		Assert.False (menu.Theme2Group.activeSelf);
		Run ("tap Theme1_Level1", "wait 2.5");
		Assert.Equal ("truckselection", menu.IamIn);
	}

	[Fact]
	public void FreeModePicksAFreeLevelAsLevel100AndHomeFromTheBusesLeavesIt ()
	{
		MenuGUI_FT menu = Menu ();

		Run ("tap Btn_Play", "wait 2.5", "tap selectMode_FreeBtn", "wait 2.5");

		// Free mode skips theme selection, sets overall level 100 and one of four LEVELFree_
		// names.
		Assert.Equal ("truckselection", menu.IamIn);
		Assert.True (MenuGUI_FT.freeModeActivated);
		Assert.Equal (100, JControlledCar.CurrentLevelNew);
		Assert.Matches ("^LEVELFree_[1-4]$", JControlledCar.myLevelname);

		// Home from bus selection in free mode returns to theme selection and turns free mode off.
		Run ("tap Btn_Home_Ts", "wait 3");
		Assert.Equal ("selectTheme", menu.IamIn);
		Assert.False (MenuGUI_FT.freeModeActivated);
	}

	[Fact]
	public void BusSelectionStepsWithinOneToFiveWithModelAndArtAndHomeGoesBack ()
	{
		MenuGUI_FT menu = ToBuses ();

		// Back at bus 1 stays at 1; bus 2, still locked, uses the playUnlockBtn2 art and its own
		// name art.
		Run ("tap Btn_Back_Ts");
		Assert.True (menu.Trucks [0].activeSelf);
		Run ("tap Btn_Next_Ts");
		Assert.True (menu.Trucks [1].activeSelf);
		Assert.False (menu.Trucks [0].activeSelf);
		Assert.Equal ("playUnlockBtn2", menu.TruckPlayBtn.texture.name);
		Assert.Equal ("Train2", menu.TrainName_Ts.texture.name);
		// The index is held within 1 to 5 at both ends.
		for (int i = 0; i < 4; i++)
			Run ("tap Btn_Next_Ts");
		Assert.True (menu.Trucks [4].activeSelf);
		Assert.Equal ("Train5", menu.TrainName_Ts.texture.name);
		for (int i = 0; i < 4; i++)
			Run ("tap Btn_Back_Ts");
		Assert.True (menu.Trucks [0].activeSelf);
		Assert.Equal ("playUnlockBtn", menu.TruckPlayBtn.texture.name);

		Run ("tap Btn_Home_Ts", "wait 2.5");
		Assert.Equal ("selectTheme", menu.IamIn);
	}

	[Fact]
	public void PlayWithAnUnlockedBusLoadsTheLevelThroughLoadingASecondLater ()
	{
		ToBuses ();

		// Play with an unlocked bus reaches Loading within 0.3 seconds, and the level loads
		// between 1.1 and 1.5 seconds after the tap.
		Run ("tap TruckPlayBtn", "wait 0.3");
		Assert.Equal ("Loading", Player.Scene);
		Assert.Equal ("truck1", JControlledCar.selectedbike);
		Assert.Equal ("LEVEL1_1", Loading.levelName);
		Run ("wait 0.8");
		Assert.Equal ("Loading", Player.Scene);
		Run ("wait 0.4");
		Assert.Equal ("LEVEL1_1", Player.Scene);
	}

	[Fact]
	public void ALockedBusIsBoughtWithCoinsOnlyAfterYes ()
	{
		PlayerPrefs.SetInt (gameEnum.myTotalDollars, 16000);
		MenuGUI_FT menu = ToBuses ();
		// Two Next taps select bus 3; with 16000 coins its Play opens the confirmation.
		Run ("tap Btn_Next_Ts", "tap Btn_Next_Ts", "tap TruckPlayBtn", "wait 0.5");
		Assert.True (menu.areYouSureObj.activeSelf);

		Run ("tap AreYouSureNO");
		Assert.False (menu.areYouSureObj.activeSelf);
		Assert.Equal (16000, PlayerPrefs.GetInt (gameEnum.myTotalDollars));

		// Stepping to another bus closes an open confirmation, and YES with none open, followed by
		// a step back, buys nothing.
		Run ("tap TruckPlayBtn", "wait 0.5", "tap Btn_Next_Ts");
		Assert.False (menu.areYouSureObj.activeSelf);
		Run ("tap AreYouSureYES", "tap Btn_Back_Ts");
		Assert.Equal (16000, PlayerPrefs.GetInt (gameEnum.myTotalDollars));
		Assert.Equal ("false", PlayerPrefs.GetString (gameEnum.Truck4UnLocked));

		// Confirming bus 3 takes 16000 down to 1000, a price of 15000; only bus 3 unlocks, the
		// label and play art update, and the menu scene stays.
		Run ("tap TruckPlayBtn", "wait 0.5", "tap AreYouSureYES");
		Assert.Equal (1000, PlayerPrefs.GetInt (gameEnum.myTotalDollars));
		Assert.Equal ("true", PlayerPrefs.GetString (gameEnum.Truck3UnLocked));
		Assert.Equal ("false", PlayerPrefs.GetString (gameEnum.Truck2UnLocked));
		Assert.Equal ("1000", menu.myTotalDoll.text);
		Assert.Equal ("playUnlockBtn", menu.TruckPlayBtn.texture.name);
		Assert.Equal ("Menu_TrainSim", Player.Scene);
	}

	[Fact]
	public void TooFewCoinsPopTheNoticeInAndAwayWithoutTheConfirmation ()
	{
		PlayerPrefs.SetInt (gameEnum.myTotalDollars, 9999);
		MenuGUI_FT menu = ToBuses ();

		// Bus 2 costs more than 9999: the notice fades in to alpha 0.5 within a second and out
		// again by 2.5, with no confirmation and nothing spent.
		Run ("tap Btn_Next_Ts", "tap TruckPlayBtn", "wait 1");
		Assert.Equal (0.5f, menu.NotEnoughMoney.color.a, 2);
		Assert.False (menu.areYouSureObj.activeSelf);
		Run ("wait 1.5");
		Assert.Equal (0f, menu.NotEnoughMoney.color.a, 2);
		Assert.Equal (9999, PlayerPrefs.GetInt (gameEnum.myTotalDollars));
		Assert.Equal ("false", PlayerPrefs.GetString (gameEnum.Truck2UnLocked));
	}

	[Fact]
	public void StoreComesInAndHomeReturns ()
	{
		MenuGUI_FT menu = Menu ();

		Run ("tap Btn_Store", "wait 3");
		Assert.Equal ("store", menu.IamIn);
		Run ("tap Btn_Home_Store", "wait 2.5");
		Assert.Equal ("menu", menu.IamIn);
	}

	[Fact]
	public void SettingsOpenFromTheMenuSoundTogglesIconAndVolumeAndHomeReturns ()
	{
		MenuGUI_FT menu = Menu ();

		Run ("tap Btn_Set", "wait 2.5");
		Assert.Equal ("settings", menu.IamIn);
		// Each Btn_Sound tap flips the volume and the icon at once.
		Run ("tap Btn_Sound");
		Assert.Equal (0, AudioListener.volume);
		Assert.Same (menu.Sound_Off_Texture, menu.Btn_Sound.texture);
		Run ("tap Btn_Sound");
		Assert.Equal (1, AudioListener.volume);
		Assert.Same (menu.Sound_On_Texture, menu.Btn_Sound.texture);
		Run ("tap Btn_Home_Set", "wait 2.5");
		Assert.Equal ("menu", menu.IamIn);
	}

	[Fact]
	public void UnpaidPurchasesAreAskedForAndUnlockNothing ()
	{
		MenuGUI_FT menu = Menu ();
		// Unpaid, each request fails: both remove-ads buttons ask for remove_ads, and the bundle
		// buttons on the store, bus and theme screens ask for their products in tap order.
		Run ("tap Btn_removeads", "tap Btn_Store", "wait 3", "tap Btn_Buy_NoAds", "tap Btn_Buy_UnLckAlVec", "tap Btn_Buy_UnLckAll");
		ToBuses ();
		Run ("tap unlockAllBuses", "tap Btn_Home_Ts", "wait 3", "tap unlockAllRoutes");

		Assert.Equal (new[] { "remove_ads", "remove_ads", "unlock_all_buses", "unlock_everything", "unlock_all_buses", "unlock_all_routes" },
			GoogleIAB.Asked.ToArray ());
		Assert.NotEqual ("true", PlayerPrefs.GetString (gameConfigs.NoAdsDone));
		Assert.Equal ("false", PlayerPrefs.GetString (gameEnum.Truck2UnLocked));
		Assert.Equal (1, PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_1));
		Assert.Contains ("purchaseFailedEvent", Out.ToString ());
	}

	[Fact]
	public void APaidProductUnlocksWhatItIsMappedTo ()
	{
		Menu ();
		// The same button does nothing unpaid and sets NoAdsDone once remove_ads is marked paid.
		Run ("tap Btn_removeads");
		Assert.NotEqual ("true", PlayerPrefs.GetString (gameConfigs.NoAdsDone));

		GoogleIAB.markPaidForTest ("remove_ads");
		Run ("tap Btn_removeads");
		Assert.Equal ("true", PlayerPrefs.GetString (gameConfigs.NoAdsDone));

		// Each product unlocks only what it maps to: all routes sets theme counts to 5 but leaves
		// buses locked, all buses unlocks them, and everything, after DeleteAll, does both.
		GoogleIAB.markPaidForTest ("unlock_all_routes");
		GoogleIAB.purchaseProduct ("unlock_all_routes");
		Assert.Equal (5, PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_3));
		Assert.Equal ("false", PlayerPrefs.GetString (gameEnum.Truck4UnLocked));

		GoogleIAB.markPaidForTest ("unlock_all_buses");
		GoogleIAB.purchaseProduct ("unlock_all_buses");
		Assert.Equal ("true", PlayerPrefs.GetString (gameEnum.Truck4UnLocked));

		PlayerPrefs.DeleteAll ();
		GoogleIAB.markPaidForTest ("unlock_everything");
		GoogleIAB.purchaseProduct ("unlock_everything");
		Assert.Equal (5, PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_1));
		Assert.Equal ("true", PlayerPrefs.GetString (gameEnum.Truck2UnLocked));
	}

	[Fact]
	public void EveryThirdEntryToThemesAndBusesOffersTheBundleThroughTheDialog ()
	{
		ToThemes ();
		// Entries are counted per screen: the third entry to theme selection shows the dialog, and
		// answering no requests nothing.
		Assert.Null (MobileNativeDialog.Open);
		Run ("tap Theme1_Level1", "wait 2.5", "tap Btn_Home_Ts", "wait 3");
		Assert.Null (MobileNativeDialog.Open);
		Run ("tap Theme1_Level1", "wait 2.5");
		Assert.Null (MobileNativeDialog.Open);
		Run ("tap Btn_Home_Ts", "wait 3");
		Assert.NotNull (MobileNativeDialog.Open);
		Run ("answer no");
		Assert.Empty (GoogleIAB.Asked);

		// The third entry to bus selection shows it too; yes requests unlock_all_buses, which
		// unpaid unlocks nothing.
		Run ("tap Theme1_Level1", "wait 2.5");
		Assert.NotNull (MobileNativeDialog.Open);
		Run ("answer yes");
		Assert.Equal (new[] { "unlock_all_buses" }, GoogleIAB.Asked.ToArray ());
		Assert.Equal ("false", PlayerPrefs.GetString (gameEnum.Truck2UnLocked));
	}

	[Fact]
	public void OffersStopAndBundleButtonsGoOnceAllIsUnlocked ()
	{
		for (int theme = 1; theme <= 4; theme++)
			PlayerPrefs.SetInt ("LevelsUnlockedTh_" + theme, 5);
		for (int bus = 2; bus <= 5; bus++)
			PlayerPrefs.SetString ("Truck" + bus + "UnLocked", "true");
		MenuGUI_FT menu = ToThemes ();
		// With everything owned, the route bundle button is hidden, and three bus-screen visits
		// neither show the bus bundle button nor open the dialog.
		Assert.False (menu.unlockAllRoutes.gameObject.activeSelf);

		for (int i = 0; i < 3; i++)
			Run ("tap Theme1_Level1", "wait 2.5", "tap Btn_Home_Ts", "wait 3");
		Assert.False (menu.unlockAllBuses.gameObject.activeSelf);
		Assert.Null (MobileNativeDialog.Open);
	}

	[Fact]
	public void RateUsAndMoreGamesOpenTheirPages ()
	{
		Menu ();

		// Each button prints an OpenURL line, one for the game's store page and one for the
		// developer page.
		Run ("tap Btn_rateus", "tap Btn_Mg");

		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.example.busdriving", Out.ToString ());
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=example", Out.ToString ());
	}

	[Fact]
	public void ReturningFromAFinishedOrFailedLevelOpensThemeSelection ()
	{
		// A nonzero level_complete_val makes the menu open on theme 1 of theme selection within
		// half a second; GameTest's constructor sets it back to 0 for every other test.
		Levelcomplete.level_complete_val = 1;
		MenuGUI_FT menu = Menu ();
		Run ("wait 0.5");
		Assert.Equal ("selectTheme", menu.IamIn);
		Assert.True (menu.Theme1Group.activeSelf);
	}
}
