/*
 * Holds game-wide static state. The current run's counters start at zero, while records, volume
 * levels, the selected player and the unlock flags are read from PlayerPrefs when the class first
 * initializes, and two UI prefabs are loaded from Resources.
 */
using UnityEngine;

public static class GameVariables  {

	public static int playerDistanceVar = 0;
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for any key that was never saved, so on a first run these
	/// records, volumes, the selection and the unlock flags all start at 0.
	/// </summary>
	public static int numOfRoundsPlayed = PlayerPrefs.GetInt ("totalRoundsPlayed");
	public static int playerHighestDistanceVar = PlayerPrefs.GetInt ("farthestDistance");
	public static int playerGemScore = 0;
	public static int playerHighestGemScore = PlayerPrefs.GetInt ("highestGemScore");
	public static float soundVolume = 0.2f;
	public static int soundEffectsVolume = PlayerPrefs.GetInt ("sFxVol");
	public static int musicVolume = PlayerPrefs.GetInt ("musicVol");
	public static int selectedPlayer = PlayerPrefs.GetInt ("selectedPlayer");
	public static int playerZeroUnlocked = PlayerPrefs.GetInt ("p0Unlocked");
	public static int playerOneUnlocked = PlayerPrefs.GetInt ("p1Unlocked");
	public static int playerTwoUnlocked = PlayerPrefs.GetInt ("p2Unlocked");
	public static int playerThreeUnlocked = PlayerPrefs.GetInt ("p3Unlocked");
	public static int playerFourUnlocked = PlayerPrefs.GetInt ("p4Unlocked");
	public static int playerFiveUnlocked = PlayerPrefs.GetInt ("p5Unlocked");
	public static bool gameHasStarted = false;
	
	public static GameObject screenFaderPrefab = Resources.Load ("Prefabs/FaderCanvas(DontDestroyOnLoad)") as GameObject;

	public static GameObject tutorialCanvasPrefab = Resources.Load ("Prefabs/TutorialCanvas(Overlay(Highest))animated") as GameObject;
}
