using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts each test on a fresh engine and empty PlayerPrefs (kept in a temporary file), with the
/// example's own scene builders, and drives the game through the example's commands.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter Out = new StringWriter ();
	readonly TextWriter console = Console.Out;

	static GameTest ()
	{
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", Path.Combine (Path.GetTempPath (), "busdriving-test-prefs.txt"));
	}

	protected GameTest ()
	{
		Console.SetOut (Out);
		Player.Reset ();
		PlayerPrefs.DeleteAll ();
		MobileNativeDialog.Answer (MNDialogResult.NO);
		GoogleIAB.Asked.Clear ();
		Levelcomplete.level_complete_val = 0;
		Levelcomplete.RateMeCount = 0;
		JControlledCar.level_fail_val = 0;
		JControlledCar.crashPointsNum = 0;
	}

	public void Dispose ()
	{
		Console.SetOut (console);
	}

	protected static void Run (params string[] commands)
	{
		foreach (string command in commands)
			Host.Run (command);
	}

	protected static GameObject Find (string name)
	{
		return Host.Named (name);
	}

	protected static T Script<T> () where T : UnityEngine.Object
	{
		return (T)UnityEngine.Object.FindObjectOfType (typeof(T));
	}

	/// <summary>The menu, loaded as the start loads it.</summary>
	protected static MenuGUI_FT Menu ()
	{
		Host.Start ();
		Run ("wait 2.5");
		return Script<MenuGUI_FT> ();
	}

	/// <summary>From the menu through Career, the theme screen and the bus screen into a level.</summary>
	protected static void PlayLevel (int theme, int level, int bus = 1)
	{
		Menu ();
		Run ("tap Btn_Play", "wait 2.5", "tap selectMode_CareerBtn", "wait 3");
		for (int t = 1; t < theme; t++)
			Run ("tap selectTheme_Next");
		Run ("tap Theme" + theme + "_Level" + level, "wait 2.5");
		for (int b = 1; b < bus; b++)
			Run ("tap Btn_Next_Ts");
		Run ("tap TruckPlayBtn", "wait 1.5");
	}
}
