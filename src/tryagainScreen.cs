/*
 * Lays out and handles a fail screen built from GUITexture buttons. Start sizes each texture from
 * its authored pixel size through buttoncalculations, which leaves its results in the xval,
 * xdashval, ydashval and zval fields read straight afterwards. Update passes each left click to
 * MovementControl, except while the more-games view is open. Buttons act only while
 * JControlledCar.isTryagainShowing is set: try again reloads the current scene, home loads Menu
 * and more games calls gameConfigs.moreGames.
 */
using System;
using UnityEngine;

public class tryagainScreen : MonoBehaviour {
	
	private GUITexture tryagainHomeBtn;
	private GUITexture tryagainText;
	private GUITexture tryagainBtn;
	private GUITexture tryMGamesBtn;
	private GUITexture blurBoardTryagain;
	private GUITexture tryAgainBoard;

    /// <summary>
    /// Scratch results shared between buttoncalculations and the pixelInset line after each call;
    /// every call overwrites them.
    /// </summary>
    private float xval;
    private float xdashval;
    private float ydashval;
    private float zval;
	public string levelName;
	private bool mgamesclicked;
	
	public Color selectedOverColor;

	// Use this for initialization
	void Start () {

		 levelName = Application.loadedLevelName;
		
		
		//try Again
        tryagainText = GameObject.Find ("tryagainText").guiTexture;
        buttoncalculations(tryagainText.gameObject.guiTexture.pixelInset.width, tryagainText.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        // Position is a fixed fraction of the screen, while size comes from the ydashval and zval
        // computed just above.
        tryagainText.pixelInset = new Rect(Screen.width / 6.8f, Screen.height /2.1f , Screen.width / ydashval, Screen.width / zval);
		
	

		//again
        tryagainBtn = GameObject.Find ("tryagainBtn").guiTexture;

        buttoncalculations(tryagainBtn.gameObject.guiTexture.pixelInset.width, tryagainBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        tryagainBtn.pixelInset = new Rect(Screen.width / 7.0f, Screen.height/3.5f, Screen.width / ydashval, Screen.width / zval);
	
		//home
        tryagainHomeBtn = GameObject.Find ("tryagainHomeBtn").guiTexture;

        buttoncalculations(tryagainHomeBtn.gameObject.guiTexture.pixelInset.width, tryagainHomeBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        tryagainHomeBtn.pixelInset = new Rect(Screen.width / 2.93f, Screen.height / 3.5f, Screen.width / ydashval, Screen.width / zval);

		//more Games clickable area
		tryMGamesBtn = GameObject.Find("tryMGamesBtn").guiTexture;
        buttoncalculations(tryMGamesBtn.gameObject.guiTexture.pixelInset.width, tryMGamesBtn.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        tryMGamesBtn.pixelInset = new Rect(Screen.width / 6.4f, Screen.height / 9f, Screen.width / ydashval, Screen.width / zval);
		
		 // tryagain Button Back Ground Updates
        tryAgainBoard = GameObject.Find("tryAgainBoard").guiTexture;
        buttoncalculations(tryAgainBoard.gameObject.guiTexture.pixelInset.width, tryAgainBoard.gameObject.guiTexture.pixelInset.height, 1280f, 480f);
        tryAgainBoard.pixelInset = new Rect(0f, 0f, Screen.width / ydashval, Screen.width / zval);
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            if (WebViewTest.ismoreGamesShowing)
                return;
            MovementControl(Input.mousePosition);
        }
       
    }

    // FUNCTIONALITY  Methods

    void xfun(float buttonwidth, float buttonheight)
    {
        xval = buttonwidth / buttonheight;
    }


    void xdashfun( float buttonwidth,float pageres,float minscreen)
    {
        xdashval = (buttonwidth * minscreen/ pageres);
    }
    
    void ydashfun(float minscreen,float xdashval)
    {
        ydashval = minscreen / xdashval;
    }

    void zfun()
    {
        zval = xval * ydashval;
    }
    //for calculation of x y z values according to screen resolution
    
    void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
    {
        
        // Order matters: ydashfun needs xdashval, and zfun needs xval and ydashval. ydashval works
        // out to pageres / buttonwidth and zval to pageres / buttonheight, so the inset is the
        // authored size scaled by Screen.width / 1280. A 256 by 128 texture gives xval 2, xdashval
        // 96, ydashval 5 and zval 10, which becomes 384 by 192 on a 1920-pixel screen.
        xfun(buttonwidth, buttonheight);

        xdashfun(buttonwidth, pageres, minscreen);

         ydashfun(minscreen, xdashval);

        zfun();
    }
	
	
	void MovementControl(Vector2 position)
	{
		//more game Button
		if(tryMGamesBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing == true)
		{
			
			gameConfigs.moreGames();
		}
        // try again Button
        if (tryagainBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing == true)
        {
			JControlledCar.started=false;
            Application.LoadLevel(levelName);
            // Time.timeScale survives scene loads and is restored to 1 here.
            Time.timeScale = 1;
            // AudioListener.volume is global and outlives the scene load, so it is set from
            // mute.mute1 here.
            if (!mute.mute1)
            {
                AudioListener.volume = 1f;
            }
            else
            {
                AudioListener.volume = 0f;
            }
            JControlledCar.mee.tryAgainBg.gameObject.SetActive(false);
            JControlledCar.isTryagainShowing = false;
			
        }
        // Home Page
        if (tryagainHomeBtn.GetScreenRect().Contains(position) && JControlledCar.isTryagainShowing == true)
        {
            Time.timeScale = 1;
            Application.LoadLevel("Menu");
            if (!mute.mute1)
            {
                AudioListener.volume = 1f;
            }
            else
            {
                AudioListener.volume = 0f;
            }
            JControlledCar.mee.tryAgainBg.gameObject.SetActive(false);
        }
	}
	
}
