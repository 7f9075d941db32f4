/// <summary>
/// The PlayerPrefs key names for coins, level progress, bus unlocks and best times.
/// </summary>
public class gameEnum
{
	/// <summary>
	/// Each constant's text is the same as its name. As const strings their text is built into each
	/// place that uses them, and values saved under an older text are no longer found if it
	/// changes.
	/// </summary>
	public const string LevelsUnlocked = "LevelsUnlocked";
	/// <summary>
	/// One key for each of the four themes, numbered with an underscore, besides the overall
	/// LevelsUnlocked above.
	/// </summary>
	public const string LevelsUnlockedTh_1 = "LevelsUnlockedTh_1";
	public const string LevelsUnlockedTh_2 = "LevelsUnlockedTh_2";
	public const string LevelsUnlockedTh_3 = "LevelsUnlockedTh_3";
	public const string LevelsUnlockedTh_4 = "LevelsUnlockedTh_4";
	/// <summary>
	/// Keys exist for trucks 2 to 5 only; there is none for truck 1.
	/// </summary>
	public const string Truck2UnLocked = "Truck2UnLocked";
	public const string Truck3UnLocked = "Truck3UnLocked";
	public const string Truck4UnLocked = "Truck4UnLocked";
	public const string Truck5UnLocked = "Truck5UnLocked";
	/// <summary>
	/// The key for the coin total.
	/// </summary>
	public const string myTotalDollars = "myTotalDollars";
	/// <summary>
	/// Levels 1 to 20 each have a Min key here and a Sec key below; a best time is split across the
	/// pair with the same level number.
	/// </summary>
	public const string bestLevel1Min = "bestLevel1Min";
	public const string bestLevel2Min = "bestLevel2Min";
	public const string bestLevel3Min = "bestLevel3Min";
	public const string bestLevel4Min = "bestLevel4Min";
	public const string bestLevel5Min = "bestLevel5Min";
	public const string bestLevel6Min = "bestLevel6Min";
	public const string bestLevel7Min = "bestLevel7Min";
	public const string bestLevel8Min = "bestLevel8Min";
	public const string bestLevel9Min = "bestLevel9Min";
	public const string bestLevel10Min = "bestLevel10Min";
	public const string bestLevel11Min = "bestLevel11Min";
	public const string bestLevel12Min = "bestLevel12Min";
	public const string bestLevel13Min = "bestLevel13Min";
	public const string bestLevel14Min = "bestLevel14Min";
	public const string bestLevel15Min = "bestLevel15Min";
	public const string bestLevel16Min = "bestLevel16Min";
	public const string bestLevel17Min = "bestLevel17Min";
	public const string bestLevel18Min = "bestLevel18Min";
	public const string bestLevel19Min = "bestLevel19Min";
	public const string bestLevel20Min = "bestLevel20Min";
	/// <summary>
	/// Same numbering as the Min keys: bestLevel7Sec pairs with bestLevel7Min.
	/// </summary>
	public const string bestLevel1Sec = "bestLevel1Sec";
	public const string bestLevel2Sec = "bestLevel2Sec";
	public const string bestLevel3Sec = "bestLevel3Sec";
	public const string bestLevel4Sec = "bestLevel4Sec";
	public const string bestLevel5Sec = "bestLevel5Sec";
	public const string bestLevel6Sec = "bestLevel6Sec";
	public const string bestLevel7Sec = "bestLevel7Sec";
	public const string bestLevel8Sec = "bestLevel8Sec";
	public const string bestLevel9Sec = "bestLevel9Sec";
	public const string bestLevel10Sec = "bestLevel10Sec";
	public const string bestLevel11Sec = "bestLevel11Sec";
	public const string bestLevel12Sec = "bestLevel12Sec";
	public const string bestLevel13Sec = "bestLevel13Sec";
	public const string bestLevel14Sec = "bestLevel14Sec";
	public const string bestLevel15Sec = "bestLevel15Sec";
	public const string bestLevel16Sec = "bestLevel16Sec";
	public const string bestLevel17Sec = "bestLevel17Sec";
	public const string bestLevel18Sec = "bestLevel18Sec";
	public const string bestLevel19Sec = "bestLevel19Sec";
	/// <summary>
	/// Level 20 is the last with a best-time pair.
	/// </summary>
	public const string bestLevel20Sec = "bestLevel20Sec";
}
