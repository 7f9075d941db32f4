/*
 * Finishes levels through the Destination trigger and checks the results scene: stored best times,
 * unlock counts, the delayed time readout, the rating board and the exit buttons. Tests chain
 * Finish and Replay on one level to count consecutive finishes. Clock rebuilds the expected time
 * text from newsmoothfollow's static minutes and seconds.
 */
using UnityEngine;
using Xunit;

public class LevelCompleteTests : GameTest
{
	/// <summary>
	/// The 2.4 second wait covers the delay that the last LevelTests test measures: the scene is
	/// still the level 2 seconds after Destination and is levelcomplete by 2.3.
	/// </summary>
	static Levelcomplete Finish ()
	{
		Run ("trigger Destination", "wait 2.4");
		Assert.Equal ("levelcomplete", Player.Scene);
		return Script<Levelcomplete> ();
	}

	/// <summary>
	/// 2.3 seconds is the 1.1 spent in Loading plus the 1.2 until the level scene, as
	/// ShareReplayNextAndHomeLeadOn measures.
	/// </summary>
	static void Replay ()
	{
		Run ("tap Btn_Replay", "wait 2.3");
	}

	/// <summary>
	/// Each part gets two digits, so 1 minute 2 seconds gives "01:02".
	/// </summary>
	static string Clock ()
	{
		return string.Format ("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
	}

	[Fact]
	public void AFinishStoresTheBestTimeUnlocksTheNextLevelAndShowsTheResults ()
	{
		// Level 2 must be unlocked for PlayLevel's tap to enter it, because GameTest's constructor
		// has emptied PlayerPrefs.
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayerPrefs.SetInt (gameEnum.myTotalDollars, 3000);
		PlayLevel (1, 2);
		// 62 seconds pushes the clock past one minute, so the stored minute part is nonzero.
		Run ("wait 62");

		Levelcomplete complete = Finish ();
		Assert.Equal (1, newsmoothfollow.displayMinutes);
		Assert.Equal (newsmoothfollow.displayMinutes, PlayerPrefs.GetInt (gameEnum.bestLevel2Min));
		Assert.Equal (newsmoothfollow.displaySeconds, PlayerPrefs.GetInt (gameEnum.bestLevel2Sec));
		// Finishing level 2 raises both unlock counts from 2 to 3 and moves the current level on
		// to 3.
		Assert.Equal (3, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Assert.Equal (3, PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_1));
		Assert.Equal (3, JControlledCar.CurrentLevelNew);
		Assert.Equal (3, JControlledCar.CurrentThemeLevel);
		// The readout appears only 2.5 seconds after the results scene loads.
		Assert.False (complete.yourTime.gameObject.activeSelf);

		Run ("wait 2.5");
		Assert.True (complete.yourTime.gameObject.activeSelf);
		Assert.Equal (Clock (), complete.yourTime.text);
		Assert.Equal (Clock (), complete.bestTime.text);
		Assert.Equal ("3000", complete.totalMoneyGUI.text);
		Assert.Equal (0.5f, complete.Star3.color.a, 2);
		Assert.True (complete.Btn_Next.gameObject.activeSelf);
		Assert.Equal (0f, complete.RateMeBoard.color.a, 2);
		Assert.Contains ("[ad] LEVELCOMPLETE_page", Out.ToString ());
	}

	[Fact]
	public void TheBestTimeKeepsTheFastestRunByMinutesThenSeconds ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);
		// In every run here the clock ends two seconds above the wait: a 20 second wait gives 0:22
		// and a 25 second wait gives 0:27.
		Run ("wait 20");
		Finish ();
		Assert.Equal (0, PlayerPrefs.GetInt (gameEnum.bestLevel2Min));
		Assert.Equal (22, PlayerPrefs.GetInt (gameEnum.bestLevel2Sec));

		// A stored 0:05 beats 0:22 and is kept; a stored 0:59 then loses to 0:22 and is replaced.
		PlayerPrefs.SetInt (gameEnum.bestLevel2Sec, 5);
		Replay ();
		Run ("wait 20");
		Finish ();
		Assert.Equal (5, PlayerPrefs.GetInt (gameEnum.bestLevel2Sec));

		PlayerPrefs.SetInt (gameEnum.bestLevel2Sec, 59);
		Replay ();
		Run ("wait 20");
		Finish ();
		Assert.Equal (22, PlayerPrefs.GetInt (gameEnum.bestLevel2Sec));

		// 1:00 against 0:27 shows that minutes are compared first, so the run wins even though 27
		// seconds is more than 0.
		PlayerPrefs.SetInt (gameEnum.bestLevel2Min, 1);
		PlayerPrefs.SetInt (gameEnum.bestLevel2Sec, 0);
		Replay ();
		Run ("wait 25");
		Finish ();
		Assert.Equal (0, PlayerPrefs.GetInt (gameEnum.bestLevel2Min));
		Assert.Equal (27, PlayerPrefs.GetInt (gameEnum.bestLevel2Sec));
	}

	[Fact]
	public void UnlocksFollowTheThemeAndNeverGoDown ()
	{
		// Theme 2 level 1 plays without seeding; finishing it raises only theme 2's count to 2,
		// leaves theme 1 at the menu's seeded 1 and sets the overall count to 7.
		PlayLevel (2, 1);
		Finish ();
		Assert.Equal (2, PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_2));
		Assert.Equal (1, PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_1));
		Assert.Equal (7, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));

		// Seeded counts above what this finish would grant are left as they are.
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_2, 4);
		PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 10);
		Replay ();
		Assert.Equal ("LEVEL2_1", Player.Scene);
		Finish ();
		Assert.Equal (4, PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_2));
		Assert.Equal (10, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void TheRatingPromptComesEveryThirdFinishUntilOk ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);
		for (int finish = 1; finish <= 2; finish++) {
			Levelcomplete shown = Finish ();
			Run ("wait 2.5");
			Assert.Equal (0f, shown.RateMeBoard.color.a, 2);
			Assert.True (shown.yourTime.gameObject.activeSelf);
			Replay ();
		}

		// The third finish shows the board and holds the readout back until Btn_Ok, which stores
		// RateMeShow as 1 and opens the store page.
		Levelcomplete third = Finish ();
		Run ("wait 2.5");
		Assert.Equal (0.5f, third.RateMeBoard.color.a, 2);
		Assert.False (third.yourTime.gameObject.activeSelf);
		Run ("wait 3", "tap Btn_Ok", "wait 2.5");
		Assert.Equal (1, PlayerPrefs.GetInt ("RateMeShow"));
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.example.drivinggame", Out.ToString ());
		Assert.Equal (0f, third.RateMeBoard.color.a, 2);
		Assert.True (third.yourTime.gameObject.activeSelf);

		// Finish six would be the next third one, but RateMeShow now keeps the board hidden.
		for (int finish = 4; finish <= 6; finish++) {
			Replay ();
			Levelcomplete later = Finish ();
			Run ("wait 2.5");
			Assert.Equal (0f, later.RateMeBoard.color.a, 2);
		}
	}

	[Fact]
	public void CloseAlsoBringsTheResultsInAndThemeThreePromptsUntilRated ()
	{
		// On theme 3 the board shows on the very first finish, alongside the readout.
		PlayLevel (3, 1);

		Levelcomplete complete = Finish ();
		Run ("wait 2.5");
		Assert.Equal (0.5f, complete.RateMeBoard.color.a, 2);
		Assert.True (complete.yourTime.gameObject.activeSelf);
		Run ("wait 3", "tap Btn_Close", "wait 2");
		Assert.Equal (0f, complete.RateMeBoard.color.a, 2);
		// Closing the board does not print the page's ad line a second time.
		Assert.Equal (1, Out.ToString ().Split ("[ad] LEVELCOMPLETE_page").Length - 1);
		Assert.Equal (2, PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_3));

		// Two replays make this the third finish: the readout waits for the prompt even after 5.5
		// seconds, and Close leaves RateMeShow at 0.
		Replay ();
		Finish ();
		Replay ();
		complete = Finish ();
		Run ("wait 5.5");
		Assert.False (complete.yourTime.gameObject.activeSelf);
		Run ("tap Btn_Close", "wait 2");
		Assert.True (complete.yourTime.gameObject.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("RateMeShow"));

		PlayerPrefs.SetInt ("RateMeShow", 1);
		Replay ();
		complete = Finish ();
		Run ("wait 2.5");
		Assert.Equal (0f, complete.RateMeBoard.color.a, 2);
	}

	[Fact]
	public void NextIsHiddenAtThemeLevelFiveAndInFreeModeWhereAFinishUnlocksNothingAndReplayReloadsTheRide ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 5);
		PlayLevel (1, 5);
		Assert.False (Finish ().Btn_Next.gameObject.activeSelf);

		Menu ();
		Run ("tap Btn_Play", "wait 2.5", "tap selectMode_FreeBtn", "wait 2.5", "tap TruckPlayBtn", "wait 1.5");
		string ride = Player.Scene;
		Assert.False (Finish ().Btn_Next.gameObject.activeSelf);
		// Both counts of 6 come from the level 5 finish above; the free-mode finish adds nothing.
		Assert.Equal (6, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Assert.Equal (6, PlayerPrefs.GetInt (gameEnum.LevelsUnlockedTh_1));

		Run ("wait 2.5");
		Replay ();
		Assert.Equal (ride, Player.Scene);
	}

	[Fact]
	public void ShareReplayNextAndHomeLeadOn ()
	{
		PlayerPrefs.SetInt (gameEnum.LevelsUnlockedTh_1, 2);
		PlayLevel (1, 2);
		Finish ();
		Run ("wait 2.5", "tap Btn_Facebook", "tap Btn_FacebookMess", "tap Btn_Twitter", "tap Btn_Whatsapp", "wait 1.1");
		Assert.Equal (4, Out.ToString ().Split ("[share]").Length - 1);

		Run ("tap Btn_Replay", "wait 1.1");
		Assert.Equal ("Loading", Player.Scene);
		Assert.Equal ("LEVEL1_2", Loading.levelName);
		Run ("wait 1.2");
		Assert.Equal ("LEVEL1_2", Player.Scene);

		Finish ();
		// The menu scene reports menu after 3 seconds, while Next opens it on theme selection
		// instead.
		Run ("tap Btn_Home", "wait 1.1");
		Assert.Equal ("Menu_TrainSim", Player.Scene);
		Run ("wait 3");
		Assert.Equal ("menu", Script<MenuGUI_FT> ().IamIn);

		Run ("tap Btn_Play", "wait 2.5", "tap selectMode_CareerBtn", "wait 3", "tap Theme1_Level2", "wait 2.5", "tap TruckPlayBtn", "wait 1.5");
		Finish ();
		Run ("tap Btn_Next", "wait 1.1");
		Assert.Equal ("Menu_TrainSim", Player.Scene);
		Run ("wait 3");
		Assert.Equal ("selectTheme", Script<MenuGUI_FT> ().IamIn);
	}
}
