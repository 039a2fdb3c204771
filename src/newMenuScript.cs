/*
 * Runs the main menu scene. Start fires the menu page actions, seeds default PlayerPrefs,
 * stretches the background and tweens the tap-to-play texture into place. Clicks do nothing until
 * the tween's completion callback sets isTapToPlay. After that, any left click sends the player
 * through the Loading scene to TruckSelection. Start also clears static flags carried over from a
 * played level.
 */
using UnityEngine;

public class newMenuScript : MonoBehaviour
{
	private GUITexture background;
	private GUITexture truck; //truck object
	private GUITexture TEX_TAP_TO_PLAY;
	private bool isTapToPlay = false;
	
	/// <summary>
	/// Only read in the editor: when ticked, Start wipes every PlayerPref before anything is
	/// seeded, so the first-run branch below runs again.
	/// </summary>
	public bool isResetDataBase = false;
	
	// Use this for initialization
	void Start () 
	{
		gameConfigs.mee.runActions(gameConfigs.MENU_page);
		if(Application.isEditor)
		{
			if(isResetDataBase == true)
				PlayerPrefs.DeleteAll();
		}
		
		// GetInt returns 0 for a missing key, so this branch runs only on first launch or after a
		// wipe; writing -1 to the sentinel keeps it from running again.
		if(PlayerPrefs.GetInt("SetPlayerPref") == 0)
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
			PlayerPrefs.SetInt(gameEnum.LevelsPurchased, -1);	
			PlayerPrefs.SetInt("SetPlayerPref", -1);	
		}
		
        background = GameObject.Find("background").guiTexture;
        background.pixelInset = new Rect(0, 0, Screen.width, Screen.height);	
		
		// Tap to play texture object config
        TEX_TAP_TO_PLAY = GameObject.Find("TEX_TAP_TO_PLAY").guiTexture;
        // buttoncalculations leaves its results in the static guiControl.ydashval and zval, which
        // the next line reads, so the call must come first.
        guiControl.buttoncalculations(TEX_TAP_TO_PLAY.gameObject.guiTexture.pixelInset.width, TEX_TAP_TO_PLAY.gameObject.guiTexture.pixelInset.height, 1280.0f, 480.0f);
        TEX_TAP_TO_PLAY.pixelInset = new Rect(0f, 0f, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);			
		
		//Tap to play texture animatoin
		iTween.MoveTo(TEX_TAP_TO_PLAY.gameObject, iTween.Hash("x",0.37, "y",0.13, "time",0.7,"delay",1.2,
			"easetype", "easeOutElastic", "onComplete", "EnableToTouch", "onCompleteTarget", gameObject));
		
        // Each key is written only when absent, so saved unlocks, score and purchase flags survive
        // later visits to the menu.
        if (!PlayerPrefs.HasKey(GameEnums.Truck2unlocked)) {
            PlayerPrefs.SetString(GameEnums.Truck2unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck3unlocked)) {
            PlayerPrefs.SetString(GameEnums.Truck3unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck4unlocked)) {
            PlayerPrefs.SetString(GameEnums.Truck4unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck5unlocked)) {
            PlayerPrefs.SetString(GameEnums.Truck5unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(gameConfigs.NoAdsDone)) {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.TotalUnlockedLevs)) {
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 1);
        }
        if (!PlayerPrefs.HasKey(GameEnums.Score)) {
            PlayerPrefs.SetInt(GameEnums.Score, 0);
        }
        if (!PlayerPrefs.HasKey(GameEnums.gplusclicked)) {
            PlayerPrefs.SetString(GameEnums.gplusclicked, "false");
        }
		
        if (!PlayerPrefs.HasKey(GameEnums.Truck2unlocked)) {
            PlayerPrefs.SetString(GameEnums.Truck2unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck3unlocked)) {
            PlayerPrefs.SetString(GameEnums.Truck3unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck4unlocked)) {
            PlayerPrefs.SetString(GameEnums.Truck4unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.Truck5unlocked)) {
            PlayerPrefs.SetString(GameEnums.Truck5unlocked, "false");
        }
        if (!PlayerPrefs.HasKey(gameConfigs.NoAdsDone)) {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "false");
        }
        if (!PlayerPrefs.HasKey(GameEnums.TotalUnlockedLevs)) {
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 1);
        }
        if (!PlayerPrefs.HasKey(GameEnums.Score)) {
            PlayerPrefs.SetInt(GameEnums.Score, 0);
        }
        if (!PlayerPrefs.HasKey(GameEnums.gplusclicked)) {
            PlayerPrefs.SetString(GameEnums.gplusclicked, "false");
        }	
      
        // These statics outlive scene loads, so they are reset here on each return to the menu.
        JControlledCar.started = false;
        newLevelComplete.cameFromLevelCompeter = false;
	}
	
	/// <summary>
	/// Called by name through iTween's onComplete after the 1.2 s delay and 0.7 s move, so renaming
	/// it leaves the menu unable to start the game.
	/// </summary>
	public void EnableToTouch()
	{
		isTapToPlay = true;
	}
	
	// Update is called once per frame
	
	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            // While the more-games web view is open, taps belong to it and must not start the
            // game.
            if (WebViewTest.ismoreGamesShowing)
                return;
            MovementControl();
        }
	}
	
	void MovementControl()
	{
		if(isTapToPlay)
		{
			// The target scene name is stored on Loading before the Loading scene is requested.
			Loading.levelName = "TruckSelection";
			Application.LoadLevel("Loading");
		}
	}
}
