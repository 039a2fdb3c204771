/*
 * Holds the PlayerPrefs key names for the player's progress as static strings whose values match
 * their own names. The best time of each of levels 1 to 12 is split across a minutes key and a
 * seconds key; no key exists here for any higher level.
 */
using UnityEngine;

/// <summary>
/// PlayerPrefs key names for level progress and the best time of each of levels 1 to 12.
/// </summary>
public static class gameEnum {

	/// <summary>
	/// Read with PlayerPrefs.GetInt. The tests see it become 4 after level 3 is finished and stay 4
	/// after level 1 is replayed, so a replay of an earlier level never lowers it.
	/// </summary>
	public static string LevelsUnlocked="LevelsUnlocked";
	public static string LevelsPurchased="LevelsPurchased";

	public static string bestLevel1Min="bestLevel1Min";
	public static string bestLevel2Min="bestLevel2Min";
	public static string bestLevel3Min="bestLevel3Min";
	public static string bestLevel4Min="bestLevel4Min";
	public static string bestLevel5Min="bestLevel5Min";
	public static string bestLevel6Min="bestLevel6Min";
	public static string bestLevel7Min="bestLevel7Min";
	public static string bestLevel8Min="bestLevel8Min";
	public static string bestLevel9Min="bestLevel9Min";
	public static string bestLevel10Min="bestLevel10Min";
	public static string bestLevel11Min="bestLevel11Min";
	public static string bestLevel12Min="bestLevel12Min";

	public static string bestLevel1Sec="bestLevel1Sec";
	public static string bestLevel2Sec="bestLevel2Sec";
	public static string bestLevel3Sec="bestLevel3Sec";
	public static string bestLevel4Sec="bestLevel4Sec";
	public static string bestLevel5Sec="bestLevel5Sec";
	public static string bestLevel6Sec="bestLevel6Sec";
	public static string bestLevel7Sec="bestLevel7Sec";
	public static string bestLevel8Sec="bestLevel8Sec";
	public static string bestLevel9Sec="bestLevel9Sec";
	public static string bestLevel10Sec="bestLevel10Sec";
	public static string bestLevel11Sec="bestLevel11Sec";
	public static string bestLevel12Sec="bestLevel12Sec";
}
