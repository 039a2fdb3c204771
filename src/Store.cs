/*
 * Runs the in-app store screen. It lays out and animates its GUITexture buttons, turns taps into
 * GoogleIAB purchase requests and copies owned products into PlayerPrefs. Start queries the
 * inventory and subscribes four billing handlers, which OnDisable removes. Each button's size
 * comes from buttoncalculations, which leaves its result in shared fields that the very next line
 * reads. Update passes left-button presses to MovementControl, where lock buttons start purchases
 * and the home button starts a press tween whose completion loads a scene. Purchase and inventory
 * callbacks write the unlock flags, then checkLocks hides each lock whose product is already
 * owned.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class Store : MonoBehaviour
{
    /// <summary>
    /// Filled by GameObject.Find in Start; code that runs before that point sees null, which is why
    /// checkLocks tests each lock before using it.
    /// </summary>
    private GUITexture background,brsh, lboard, google, achiev, home, lvlcomtext, lvlcombox, next, title, mgames, fb, lvltext ,noads,Levels,LevelsTruck;
    private GUITexture lockTex1, lockTex2, lockTex3;

    /// <summary>
    /// Scratch results of buttoncalculations: each call overwrites all four, so they describe only
    /// the most recently measured button.
    /// </summary>
    private float xval, xdashval, ydashval, zval;

    int nextlevel;
    void Start()
    {
        // Runs before the lock textures are looked up, so every test in checkLocks fails on its
        // null guard and nothing is hidden here. Hiding is left to the calls from the purchase and
        // inventory handlers.
        checkLocks();

        string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";        
        GoogleIAB.init(key);

        // Each += here has a matching -= in OnDisable; any handler added here must also be removed
        // there.
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        onTimeclick = false;
        string[] skus = new string[] { "com.obrono.transportermission.noads", "com.obrono.transportermission.unlockalllevels", "com.obrono.transportermission.unlockalltrucksandlevels" };

        // Asks the billing plugin what the user already owns; queryInventorySucceededEvent writes
        // those products into PlayerPrefs, and a failed query is ignored.
        GoogleIAB.queryInventory(skus);

        background = GameObject.Find("BG").guiTexture;
        background.pixelInset = new Rect(0, 0, Screen.width, Screen.height);


        lvlcomtext = GameObject.Find("lvltext").guiTexture;
        // Scales the texture's authored inset by Screen.width / 1280. With a 200×100 inset on a
        // 1920-wide screen: xval = 2, xdashval = 75, ydashval = 6.4 and zval = 12.8, which gives a
        // 300×150 rect on the next line.
        buttoncalculations(lvlcomtext.gameObject.guiTexture.pixelInset.width,
                        lvlcomtext.gameObject.guiTexture.pixelInset.height, 1280,
                        480);
        // Both sides divide Screen.width, so the authored aspect ratio is kept on any screen
        // shape. The inset starts at 0,0, and where the texture appears comes from the transform
        // that the tweens move.
        lvlcomtext.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        noads = GameObject.Find("NoAds").guiTexture;
        buttoncalculations(noads.gameObject.guiTexture.pixelInset.width,
                      noads.gameObject.guiTexture.pixelInset.height, 1280,
                      480);
        noads.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);
        Levels = GameObject.Find("Levels").guiTexture;
        buttoncalculations(Levels.gameObject.guiTexture.pixelInset.width,
                      Levels.gameObject.guiTexture.pixelInset.height, 1280,
                      480);
        Levels.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        LevelsTruck = GameObject.Find("LevelsTruck").guiTexture;
        buttoncalculations(LevelsTruck.gameObject.guiTexture.pixelInset.width,
                      LevelsTruck.gameObject.guiTexture.pixelInset.height, 1280,
                      480);
        LevelsTruck.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        lockTex1 = GameObject.Find("lock1").guiTexture;
        buttoncalculations(lockTex1.gameObject.guiTexture.pixelInset.width,
                      lockTex1.gameObject.guiTexture.pixelInset.height, 1280,
                      480);
        lockTex1.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        lockTex2 = GameObject.Find("lock2").guiTexture;
        buttoncalculations(lockTex2.gameObject.guiTexture.pixelInset.width,
                      lockTex2.gameObject.guiTexture.pixelInset.height, 1280,
                      480);
        lockTex2.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        lockTex3 = GameObject.Find("lock3").guiTexture;
        buttoncalculations(lockTex3.gameObject.guiTexture.pixelInset.width,
                      lockTex3.gameObject.guiTexture.pixelInset.height, 1280,
                      480);
        lockTex3.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);


        home = GameObject.Find("home").guiTexture;
        buttoncalculations(home.gameObject.guiTexture.pixelInset.width,
                      home.gameObject.guiTexture.pixelInset.height, 1280,
                      480);
        home.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        mgames = GameObject.Find("mgames").guiTexture;
        buttoncalculations(mgames.gameObject.guiTexture.pixelInset.width,

                      mgames.gameObject.guiTexture.pixelInset.height, 1280,
                      480);
        mgames.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);

        brsh = GameObject.Find("completetext").guiTexture;
        // These textures are sized from fixed screen fractions instead of their authored size, so
        // their aspect ratio changes with the screen's.
        brsh.pixelInset = new Rect(0, 0, Screen.width / 1.75f, Screen.height / 2);

        title = GameObject.Find("title").guiTexture;
        title.pixelInset = new Rect(0, 0, Screen.width / 4, Screen.height / 10);

        fb = GameObject.Find("facebook").guiTexture;
        fb.pixelInset = new Rect(0, 0, Screen.width / 5, Screen.height / 8);

        lvlcombox = GameObject.Find("innerbox").guiTexture;
        lvlcombox.pixelInset = new Rect(0, 0, Screen.width / 1.35f, Screen.height / 1.1f);

        lvltext = GameObject.Find("leveltext").guiTexture;
        lvltext.pixelInset = new Rect(0, 0, Screen.width / 2.9f, Screen.height / 5.5f);

        lboard = GameObject.Find("lBorad").guiTexture;
        lboard.pixelInset = new Rect(0, 0, Screen.width / 13, Screen.width / 7.5f);

        google = GameObject.Find("google").guiTexture;
        google.pixelInset = new Rect(0, 0, Screen.width / 5, Screen.width / 12);

        achiev = GameObject.Find("Achievements").guiTexture;
        achiev.pixelInset = new Rect(0, 0, Screen.width / 13, Screen.width / 7.5f);

        // The delays set the order of the tweens: the title starts at once and the heading after
        // 0.2 s, the purchase buttons and locks after 0.7 s, the panel pieces after 1.0 s, and
        // home and more-games after 1.5 s.
        iTween.FadeTo(lvlcomtext.gameObject, iTween.Hash("alpha", 1, "time", 0.3, "delay", 0.2, "easetype", iTween.EaseType.easeOutQuint));
        // A GUITexture's drawn size adds its transform scale, as a screen fraction, to the pixel
        // inset, so scaling to 0 leaves only the inset computed above.
        iTween.ScaleTo(lvlcomtext.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.2, "delay", 0.2, "volume", 2.0, "easetype", iTween.EaseType.easeOutQuint));

        // Targets are viewport fractions, the space GUITexture positions use. Each lock shares its
        // button's time and delay, so the lock and its button arrive together.
        iTween.MoveTo(noads.gameObject, iTween.Hash("x", _noadspos.x, "y", _noadspos.y, "time", 0.7, "delay", 0.7, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(lockTex1.gameObject, iTween.Hash("x", _lock1pos.x, "y", _lock1pos.y, "time", 0.7, "delay", 0.7, "volume", 2.0, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(Levels.gameObject, iTween.Hash("x", _truckspos.x, "y", _truckspos.y, "time", 0.7, "delay", 0.7, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(lockTex2.gameObject, iTween.Hash("x", _lock2pos.x, "y", _lock2pos.y, "time", 0.7, "delay", 0.7, "volume", 2.0, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(LevelsTruck.gameObject, iTween.Hash("x", _levelspos.x, "y", _levelspos.y, "time", 0.7, "delay", 0.7, "easetype", iTween.EaseType.easeOutQuint));
        iTween.MoveTo(lockTex3.gameObject, iTween.Hash("x", _lock3pos.x, "y", _lock3pos.y, "time", 0.7, "delay", 0.7, "volume", 2.0, "easetype", iTween.EaseType.easeOutQuint));

        iTween.MoveTo(home.gameObject, iTween.Hash("x", _homepos.x, "y", _homepos.y, "time", 0.4, "delay", 1.5, "volume", 1.0, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(mgames.gameObject, iTween.Hash("x", _mgamespos.x, "y", _mgamespos.y, "time", 0.4, "delay", 1.5, "volume", 1.0, "easetype", iTween.EaseType.easeOutElastic));

        iTween.FadeTo(title.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.2, "easetype", "easeincubic"));
        iTween.ScaleTo(title.gameObject, iTween.Hash("x", 0.1, "y", 0.1, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
        // Only y is tweened here and for the panel pieces below, so they keep the x they have in
        // the scene.
        iTween.MoveTo(title.gameObject, iTween.Hash("y", _titlePos.y, "time", 1, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));


        iTween.MoveTo(lvlcombox.gameObject, iTween.Hash("y", _lvlconboxpos.y, "time", 0.5, "delay", 1.0, "easetype", iTween.EaseType.easeOutQuint));

        iTween.MoveTo(fb.gameObject, iTween.Hash("y", _fbpos.y, "time", 0.5, "delay", 1.0, "easetype", iTween.EaseType.easeOutQuint));

        iTween.MoveTo(lvltext.gameObject, iTween.Hash("y", _lvltxtpos.y, "time", 0.5, "delay", 1.0, "easetype", iTween.EaseType.easeOutQuint));

        iTween.MoveTo(lboard.gameObject, iTween.Hash("y", _lboardpos.y, "time", 0.5, "delay", 1.0, "easetype", iTween.EaseType.easeOutQuint));

        iTween.MoveTo(google.gameObject, iTween.Hash("y", _googlepos.y, "time", 0.5, "delay", 1.0, "easetype", iTween.EaseType.easeOutQuint));

        iTween.MoveTo(achiev.gameObject, iTween.Hash("y", _achpos.y, "time", 0.5, "delay", 1.0, "easetype", iTween.EaseType.easeOutQuint));
           
        iTween.MoveTo(brsh.gameObject, iTween.Hash("y", _brshpos.y, "time", 0.5, "delay", 1.0, "easetype", iTween.EaseType.easeOutQuint));

    }

    void Update()
    {
        // Only the frame in which the left button goes down is handled, and nothing is passed on
        // while the more-games web view is showing.
        if (Input.GetMouseButtonDown(0))
        {
            if (!WebViewTest.ismoreGamesShowing)
            {
            MovementControl(Input.mousePosition);
            }
        }
    }

    /// <summary>
    /// Viewport positions, 0 to 1 across and up the screen, that Start tweens the textures to; the
    /// z of 1 is never passed to any tween.
    /// </summary>
    Vector3 _lvlcomtxtpos = new Vector3(0.42f, 0.85f, 1);
    Vector3 _noadspos = new Vector3(0.13f, 0.3f, 1);
    Vector3 _truckspos = new Vector3(0.4f, 0.2f, 1);
    Vector3 _levelspos = new Vector3(0.674f, 0.3f, 1);
    Vector3 _lock1pos = new Vector3(0.16f, 0.241f, 1);
    Vector3 _lock2pos = new Vector3(0.434f, 0.14f, 1);
    Vector3 _lock3pos = new Vector3(0.704f, 0.241f, 1);
    Vector3 _homepos = new Vector3(0.01f, 0.01f, 1);
    Vector3 _mgamespos = new Vector3(0.79f, 0.01f, 1);
    Vector3 _titlePos = new Vector3(0.12f, 0.79f, 1);
    Vector3 _lvlconboxpos = new Vector3(0.01f, 0.079f, 1);
    Vector3 _nextpos = new Vector3(0.44f, 0.075f, 1);
    Vector3 _fbpos = new Vector3(0.15f, 0.06f, 1);
    Vector3 _lvltxtpos = new Vector3(0.345f, 0.78f, 1);
    Vector3 _lboardpos = new Vector3(0.01f, 0, 1);
    Vector3 _googlepos = new Vector3(0.632f, 0.09f, 1);
    Vector3 _achpos = new Vector3(0.1f, 0, 1);
    Vector3 _brshpos = new Vector3(0.2f, 0.2f, 1);


    /// <summary>
    /// Removes the four billing handlers added in Start, so they stop running once this component
    /// is disabled.
    /// </summary>
    void OnDisable()
    {
        GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
        GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
    }

    void xfun(float buttonwidth, float buttonheight)
    {
        xval = buttonwidth / buttonheight;
    }

    void xdashfun(float buttonwidth, float pageres, float minscreen)
    {
        xdashval = buttonwidth * minscreen / pageres;
    }

    void ydashfun(float minscreen, float xdashval)
    {
        ydashval = minscreen / xdashval;
    }

    void zfun()
    {
        zval = xval * ydashval;
    }

    /// <summary>
    /// The four helpers must run in this order, since each reads the field the previous one wrote.
    /// minscreen cancels out, leaving ydashval = pageres / buttonwidth and zval = pageres /
    /// buttonheight; a zero width or height gives infinite or NaN results.
    /// </summary>
    void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
    {
        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        ydashfun(minscreen, xdashval);
        zfun();
    }


    /// <summary>
    /// Set by SetToActiveButton and read when its tween completes; a second press before then
    /// overwrites both.
    /// </summary>
    string loadLevelName;
    int currentIndex;
    /// <summary>
    /// Plays a short press animation: the scale drops by 0.02 after 0.1 s and returns to 0 after
    /// 0.2 s. RequestToLoadLevel is called on this object when the second tween ends, so the action
    /// waits about 0.3 s.
    /// </summary>
    void SetToActiveButton(GameObject gObject, string loadLevel, int cIndex)
    {
        loadLevelName = loadLevel;
        currentIndex = cIndex;
        iTween.ScaleTo(gObject.gameObject, iTween.Hash("x", -0.02, "y", -0.02, "time", 0.1, "delay", 0.1, "easetype", iTween.EaseType.easeInOutQuart));
        iTween.ScaleTo(gObject.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.1, "delay", 0.2, "easetype", iTween.EaseType.easeInOutQuart, "onComplete", "RequestToLoadLevel", "onCompleteTarget", gameObject));
    }

    void RequestToLoadLevel()
    {
        // Index 0 loads the scene named in loadLevelName and index 1 opens more games; any other
        // index does nothing.
        switch (currentIndex)
        {
            case 0:
                Application.LoadLevel(loadLevelName);
                break;
            case 1:
                gameConfigs.moreGames();
                break;
        }

    }
    bool mgamesclicked;
    void MovementControl(Vector2 position)
    {
        // Each test below is checked on every press, so overlapping rectangles can fire more than
        // one action from a single press.
        if (mgames.GetScreenRect().Contains(position))
        {
            gameConfigs.moreGames();
        }
        if (home.GetScreenRect().Contains(position))
        {
            SetToActiveButton(home.gameObject, "TruckSelection", 0);
        }
        // A lock can be tapped only while it is active, which checkLocks turns off once its
        // product is owned, and only while no other purchase is pending.
        if (lockTex1.GetScreenRect().Contains(position) && !onTimeclick && lockTex1.gameObject.activeInHierarchy)
        {
          GoogleIAB.purchaseProduct("com.obrono.transportermission.noads", "payload that gets stored and returned");
          // Blocks further purchase taps until purchaseSucceededEvent or purchaseFailedEvent
          // clears it.
          onTimeclick = true;
        }
        if (lockTex2.GetScreenRect().Contains(position) && !onTimeclick&&lockTex2.gameObject.activeInHierarchy)
        {
         GoogleIAB.purchaseProduct("com.obrono.transportermission.unlockalllevels", "payload that gets stored and returned");
         onTimeclick = true;
        }

        if (lockTex3.GetScreenRect().Contains(position) && !onTimeclick && lockTex3.gameObject.activeInHierarchy)
        {
            GoogleIAB.purchaseProduct("com.obrono.transportermission.unlockalltrucksandlevels", "payload that gets stored and returned");
            onTimeclick = true;
           
        }


        if (mgames.GetScreenRect().Contains(position)&& !mgamesclicked)
        {
        }

    }
    void checkLocks()
    {
        // PlayerPrefs returns an empty string for a missing key, so a product counts as owned only
        // after "true" has been stored. The lock reference in each test is a Unity null check,
        // which is false until Start has found the textures.
        if (PlayerPrefs.GetString(gameConfigs.NoAdsDone) == "true" && lockTex1)
        {
            lockTex1.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString(GameEnums.Truck2unlocked) == "true" && PlayerPrefs.GetString(GameEnums.Truck3unlocked) == "true" && PlayerPrefs.GetString(GameEnums.Truck4unlocked) == "true" && PlayerPrefs.GetString(GameEnums.Truck5unlocked) == "true" && lockTex2)
        {
            lockTex2.gameObject.SetActive(false);
        }
        // The third lock needs the same four truck flags and also a saved level total of at least
        // 10; a missing total reads as 0.
        if (PlayerPrefs.GetString(GameEnums.Truck2unlocked) == "true" && PlayerPrefs.GetString(GameEnums.Truck3unlocked) == "true" && PlayerPrefs.GetString(GameEnums.Truck4unlocked) == "true" && PlayerPrefs.GetString(GameEnums.Truck5unlocked) == "true" && lockTex3 && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 10)
        {
            lockTex3.gameObject.SetActive(false);
        }
    }
    bool onTimeclick;

    /// <summary>
    /// Saves what the product grants, hides its lock directly, then reruns checkLocks so the other
    /// locks reflect any flags this purchase also set.
    /// </summary>
    void purchaseSucceededEvent(GooglePurchase purchase)
    {
        onTimeclick = false;
        if (purchase.productId == "com.obrono.transportermission.noads")
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
            lockTex1.gameObject.SetActive(false);
        }
	
        if (purchase.productId == "com.obrono.transportermission.unlockalllevels")
        {
	    PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 15);
            lockTex2.gameObject.SetActive(false);
        }
		
	if (purchase.productId == "com.obrono.transportermission.unlockalltrucksandlevels")
        {
	    // Sets the level total to 15 and all four truck flags, which together satisfy both the
	    // second and the third lock tests in checkLocks.
	    PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 15);
            PlayerPrefs.SetString(GameEnums.Truck2unlocked,"true");
	    PlayerPrefs.SetString(GameEnums.Truck3unlocked,"true");
	    PlayerPrefs.SetString(GameEnums.Truck4unlocked,"true");
	    PlayerPrefs.SetString(GameEnums.Truck5unlocked,"true");
            lockTex3.gameObject.SetActive(false);
        }

        checkLocks();
    }

    /// <summary>
    /// Clears the pending guard and queries the inventory again, so a product that is already owned
    /// is still written to PlayerPrefs by queryInventorySucceededEvent.
    /// </summary>
    void purchaseFailedEvent(string error, int errorcode)
    {
        onTimeclick = false;
        string[] skus = new string[] { "com.obrono.transportermission.noads","com.obrono.transportermission.unlockalllevels","com.obrono.transportermission.unlockalltrucksandlevels" };

        GoogleIAB.queryInventory(skus);
    }


    void queryInventoryFailedEvent(string error)
    {
    }


    /// <summary>
    /// Writes the same flags as purchaseSucceededEvent for each owned product but hides no lock
    /// itself; checkLocks at the end does that.
    /// </summary>
    void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        Debug.Log(string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
        Prime31.Utils.logObject(purchases);
        Prime31.Utils.logObject(skus);
        // Each purchase is matched against all three ids on its own, so several owned products are
        // all applied in one pass; an empty list changes nothing before checkLocks runs.
        foreach (var item in purchases)
        {

            if (item.productId == "com.obrono.transportermission.noads")
            {
              PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
            }
            if (item.productId == "com.obrono.transportermission.unlockalllevels")
            {
                PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 15);
            }
		if (item.productId == "com.obrono.transportermission.unlockalltrucksandlevels")
                {
		     PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 15);
            	     PlayerPrefs.SetString(GameEnums.Truck2unlocked,"true");
		     PlayerPrefs.SetString(GameEnums.Truck3unlocked,"true");
		     PlayerPrefs.SetString(GameEnums.Truck4unlocked,"true");
		     PlayerPrefs.SetString(GameEnums.Truck5unlocked,"true");

                }


        }
        checkLocks();

    }

}
