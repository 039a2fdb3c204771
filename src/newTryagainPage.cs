/*
 * Drives a level's fail screen. Start records the current scene name, stretches the blur board
 * over the screen and sizes each button with GUIController.scaledRect from its authored size. Each
 * left click is tested against every button rect, except while the more-games view is open. A
 * button acts only while JControlledCar.isTryagainShowing is set: try again reloads the recorded
 * scene, home loads NewMenu and more games calls gameConfigs.moreGames. OnGUI adds a warning when
 * a truck change was requested.
 */
using System;
using UnityEngine;

public class newTryagainPage : MonoBehaviour {
    
    private GUITexture newTryagainBtn;
    private GUITexture newTryagainHomeBtn;
    private GUITexture newTryagainblurBoard;
    private GUITexture newTryagainMGamesBtn;
    private GUITexture newTryagainAgainBoard;
    public string levelName;
    public GUIStyle lableStyle;

    // Use this for initialization
    void Start()
    {
        // Captured at Start so try again reloads whichever level scene this page sits in.
        levelName = Application.loadedLevelName;

        newTryagainblurBoard = GameObject.Find("newTryagainblurBoard").guiTexture;
        newTryagainblurBoard.pixelInset = new Rect(0, 0, Screen.width, Screen.height);

        newTryagainBtn = GameObject.Find("newTryagainBtn").guiTexture;
        newTryagainBtn.pixelInset = GUIController.scaledRect(0, 0, newTryagainBtn.gameObject.guiTexture.pixelInset.width, newTryagainBtn.gameObject.guiTexture.pixelInset.height);

        newTryagainHomeBtn = GameObject.Find("newTryagainHomeBtn").guiTexture;
        newTryagainHomeBtn.pixelInset = GUIController.scaledRect(0, 0, newTryagainHomeBtn.gameObject.guiTexture.pixelInset.width, newTryagainHomeBtn.gameObject.guiTexture.pixelInset.height);

        newTryagainMGamesBtn = GameObject.Find("newTryagainMGamesBtn").guiTexture;
        newTryagainMGamesBtn.pixelInset = GUIController.scaledRect(0, 0, newTryagainMGamesBtn.gameObject.guiTexture.pixelInset.width, newTryagainMGamesBtn.gameObject.guiTexture.pixelInset.height);

        newTryagainAgainBoard = GameObject.Find("newTryagainAgainBoard").guiTexture;
        newTryagainAgainBoard.pixelInset = GUIController.scaledRect(0, 0, newTryagainAgainBoard.gameObject.guiTexture.pixelInset.width, newTryagainAgainBoard.gameObject.guiTexture.pixelInset.height);

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (WebViewTest.ismoreGamesShowing)
                return;
            MovementControl(Input.mousePosition);
        }
    }

    // FUNCTIONALITY Methods

    void OnGUI()
    {
        ScaleController.setGUIScale();
        // A lower depth draws on top, so -1 puts the warning above GUI drawn at the default depth
        // 0.
        GUI.depth = -1;

        if (JControlledCar.isRequestToChangeTruck)
        {

            GUI.Label(new Rect(0, 730, 1280, 0), "Truck not suitable for this level", lableStyle);
        }

    }

    /// <summary>
    /// The three tests are independent ifs, not else-ifs, so overlapping rects would fire more than
    /// one action on the same click.
    /// </summary>
    void MovementControl(Vector2 position)
    {
        //more game Button
        if (newTryagainMGamesBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing == true)
        {
            gameConfigs.moreGames();
            JControlledCar.levelfail = false;
        }
        // try again Button
        if (newTryagainBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing == true)
        {
            // Unity's object bool check skips this when no selectedBikeData instance exists or it
            // has been destroyed.
            if (selectedBikeData.mee)
            {
                selectedBikeData.mee.cameFromTruckSel = false;
            }
            JControlledCar.started = false;
            JControlledCar.levelfail = false;
            Application.LoadLevel(levelName);
            // Time.timeScale persists across scene loads, so it is restored to 1 here; the
            // statements after LoadLevel still run in this call.
            Time.timeScale = 1;
            if (LevelController.isPause)
            {
                AudioListener.volume = 0f;
            }
            else
            {
                AudioListener.volume = 1f;
            }
            JControlledCar.mee.tryAgainBg.gameObject.SetActive(false);
            // Clearing the flag disables all three buttons until it is set again.
            JControlledCar.isTryagainShowing = false;
        }
        // Home Page Button
        if (newTryagainHomeBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing == true)
        {
            Time.timeScale = 1;
            JControlledCar.levelfail = false;
            Application.LoadLevel("NewMenu");
            if (LevelController.isPause)
            {
                AudioListener.volume = 0f;
            }
            else
            {
                AudioListener.volume = 1f;
            }
            // This branch leaves isTryagainShowing and JControlledCar.started as they are; the
            // menu's Start resets started.
            JControlledCar.mee.tryAgainBg.gameObject.SetActive(false);
        }
    }
}
