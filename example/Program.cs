// The host's part, as the Unity player and the scenes play it: builds each scene's objects as
// blank placeholder textures, then plays the menu, the store, the level-complete screen, the
// try-again panels and a level, tapping as a player would.
using System;
using System.Linq;
using Prime31;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		RegisterScenes();
		Host.Load("NewMenu");
		Host.Run(2f);
		TapOn("TEX_TAP_TO_PLAY");
		Host.Run(0.5f);
		Console.WriteLine("Settings: LevelsUnlocked " + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) + ", trucks 2 to 5 unlocked " + PlayerPrefs.GetString(GameEnums.Truck2unlocked)
			+ ", no ads " + PlayerPrefs.GetString(gameConfigs.NoAdsDone) + ", total levels " + PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)
			+ ", score " + PlayerPrefs.GetInt(GameEnums.Score) + ", gplus " + PlayerPrefs.GetString(GameEnums.gplusclicked));

		Host.Load("Store");
		Host.Run(2f);
		TapOn("lock1");
		Host.Run(0.2f);
		Console.WriteLine("Store: billing asked " + string.Join(", ", GoogleIAB.requests) + "; lock1 " + (GameObject.Find("lock1") ? "stays" : "hidden") + ", no ads " + PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		TapOn("home");
		Host.Run(0.5f);

		FinishLevel(3, 75);
		ShowLevelComplete();
		FinishLevel(3, 150);
		ShowLevelComplete();
		TapOn("nextLevelBtn");
		Host.Run(0.5f);
		Console.WriteLine("Loading.levelName " + Loading.levelName);
		DragLever(100, 0);
		Console.WriteLine("Gear lever dragged right: park " + swipe1.park);
		wpobstacle.tyrestop = true;
		Host.Run(1f);
		Console.WriteLine("Tyres after one second with tyrestop: " + GameObject.Find("tyre1").transform.eulerAngles.z + " degrees; signed in " + GSConfig.isSignG);
		GSConfig.checkAchievments();
		Console.WriteLine("Achievements unlocked for LevelsUnlocked " + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) + ": " + string.Join(", ", PlayGameServices.unlockedAchievements));

		FailLevel("Level2");
		TapOn("newTryagainBtn");
		Console.WriteLine("Retry: " + Application.loadedLevelName + " reloaded, time scale " + Time.timeScale + ", volume " + AudioListener.volume + ", try again showing " + JControlledCar.isTryagainShowing);
		FailLevel("Level1");
		TapOn("tryagainHomeBtn");
	}

	// Sets the screen and registers the builder of each scene that the scripts load.
	public static void RegisterScenes()
	{
		Screen.width = 1280;
		Screen.height = 800;
		Host.Register("NewMenu", () => {
			new GameObject("gameConfigs", typeof(gameConfigs));
			Texture("background", 1280, 800);
			Texture("TEX_TAP_TO_PLAY", 256, 64);
			new GameObject("newMenuScript", typeof(newMenuScript));
		});
		Host.Register("Loading", () => new GameObject("Loading", typeof(Loading)));
		Host.Register("Store", () => {
			foreach (var name in new[] { "BG", "lvltext", "NoAds", "Levels", "LevelsTruck", "lock1", "lock2", "lock3", "home", "mgames",
				"completetext", "title", "facebook", "innerbox", "leveltext", "lBorad", "google", "Achievements" })
				Texture(name, 128, 128);
			new GameObject("Store", typeof(Store));
		});
		Host.Register("LevelComplete", () => {
			new GameObject("gameConfigs", typeof(gameConfigs));
			// The buttons wait below the screen, in the middle, until they slide into their row.
			foreach (var name in new[] { "levelUpText", "goodJobText", "Facebook", "HomeBtn", "moreGames", "board", "star1", "star2", "star3", "nextLevelBtn", "replayBtn" })
				Texture(name, 128, 128, 0.5f, -0.3f);
			var screen = new GameObject("newLevelComplete", typeof(newLevelComplete)).GetComponent<newLevelComplete>();
			screen.yourTime = new GameObject("yourTime", typeof(GUIText)).GetComponent<GUIText>();
			screen.bestTime = new GameObject("bestTime", typeof(GUIText)).GetComponent<GUIText>();
			screen.stars = Enumerable.Range(1, 3).Select(i => new GameObject("starEffect" + i)).ToArray();
			foreach (var effect in screen.stars)
				effect.SetActive(false);
		});
		Host.Register("Level4", () => {
			var gearset = Texture("gearset", 128, 128, 0.8f, 0.1f);
			var lever = Texture("gear", 64, 64, 0.8f, 0.1f).gameObject.AddComponent<swipe1>();
			lever.gear = lever.guiTexture;
			lever.gearset = gearset;
			new GameObject("tyre1") { tag = "tyre" };
			new GameObject("tyre2") { tag = "tyre" };
			new GameObject("tyres", typeof(tyrerotate));
			new GameObject("model", typeof(rotateMe), typeof(showarrowNow), typeof(testFile));
			new GameObject("GSConfig", typeof(GSConfig));
		});
		Host.Register("Level2", () => {
			Texture("newTryagainblurBoard", 1280, 800);
			Texture("newTryagainAgainBoard", 512, 400, 0.3f, 0.2f);
			Texture("newTryagainBtn", 128, 128, 0.3f, 0.3f);
			Texture("newTryagainHomeBtn", 128, 128, 0.45f, 0.3f);
			Texture("newTryagainMGamesBtn", 128, 128, 0.6f, 0.3f);
			Car();
			new GameObject("newTryagainPage", typeof(newTryagainPage));
		});
		// The older panel places its buttons itself.
		Host.Register("Level1", () => {
			foreach (var name in new[] { "tryagainText", "tryagainBtn", "tryagainHomeBtn", "tryMGamesBtn", "tryAgainBoard" })
				Texture(name, 200, 100);
			Car();
			new GameObject("tryagainScreen", typeof(tryagainScreen));
		});
	}

	static void Car() => new GameObject("JControlledCar", typeof(JControlledCar)).GetComponent<JControlledCar>().tryAgainBg = Texture("tryAgainBg", 1280, 800);

	// The run in that level fails: the game stops and the try-again panel shows.
	public static void FailLevel(string level)
	{
		Host.Load(level);
		Host.Run(0.1f);
		JControlledCar.levelfail = true;
		JControlledCar.isTryagainShowing = true;
		Time.timeScale = 0;
	}

	// Presses the gear lever's knob and releases it that far away.
	public static void DragLever(float x, float y)
	{
		var point = GameObject.Find("gear").guiTexture.GetScreenRect().center;
		Host.Drag(point.x, point.y, point.x + x, point.y + y);
	}

	// A blank placeholder texture of that size, at (x, y) as a fraction of the screen.
	public static GUITexture Texture(string name, float width, float height, float x = 0, float y = 0)
	{
		var texture = new GameObject(name, typeof(GUITexture)).guiTexture;
		texture.pixelInset = new Rect(0, 0, width, height);
		texture.transform.position = new Vector3(x, y, 0);
		return texture;
	}

	// Taps the middle of the named texture where it is now.
	public static void TapOn(string name)
	{
		var point = GameObject.Find(name).guiTexture.GetScreenRect().center;
		Host.Tap(point.x, point.y);
	}

	// The race of that level ends after that many seconds: the level-complete screen opens and
	// runs until its buttons are in place and its ad has run.
	public static void FinishLevel(int level, int seconds)
	{
		JControlledCar.currentlevel = level;
		JControlledCar.timeseconds = seconds;
		newsmoothfollow.displayMinutes = seconds / 60;
		newsmoothfollow.displaySeconds = seconds % 60;
		Host.Load("LevelComplete");
		Host.Run(2.5f);
	}

	static void ShowLevelComplete()
	{
		Console.WriteLine("Level " + JControlledCar.currentlevel + " complete in " + JControlledCar.timeseconds + " s: "
			+ GameObject.Find("newLevelComplete").GetComponent<newLevelComplete>().stars.Count(effect => effect.activeInHierarchy) + " stars, score total " + PlayerPrefs.GetInt(GameEnums.Score)
			+ ", LevelsUnlocked " + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) + ", your time " + GameObject.Find("yourTime").GetComponent<GUIText>().text
			+ ", best time " + GameObject.Find("bestTime").GetComponent<GUIText>().text + ", leaderboard " + PlayGameServices.scores[GSConfig.LB_1]
			+ ", ads shown on pages " + string.Join(", ", gameConfigs.adsShown));
	}
}
