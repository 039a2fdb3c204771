/*
 * Runs the level-complete screen. On Start it seeds default best-time records, rates the finished
 * run by its time into one to three stars and a score, adds that score to the saved total, and
 * raises the unlocked-level count. It then sizes and animates the GUI textures, records the best
 * time and submits the total score. Each star tween calls back into showEffect, which activates
 * the next entry of stars in order. Taps in Update are hit-tested against five buttons; a hit
 * stores a scene name and an index and plays a press tween whose completion calls
 * RequestToLoadLevel, which acts on those stored values.
 */
using System;
using UnityEngine;

public class newLevelComplete: MonoBehaviour {
	/// <summary>
	/// Start sets this to false and levelcomplete to true each time the screen opens; nothing else
	/// in this class reads either flag.
	/// </summary>
	public static bool inviteOneTime;
	public static bool levelcomplete;
	private GUITexture levelUpText;
	private GUITexture goodJobText;
	private GUITexture Facebook;
	private GUITexture HomeBtn;
	private GUITexture moreGames;
	private GUITexture board;
	private GUITexture star1;
	private GUITexture star2;
	private GUITexture star3;
	private GUITexture nextLevelBtn;
	private GUITexture replayBtn;
	/// <summary>
	/// Set by showRating to 5000, 3000 or 1000, then added to the saved running score in Start.
	/// </summary>
	public static int levelscore;
	/// <summary>
	/// The level after the one just finished: finishing level 3 gives 4. Start only saves it when
	/// it is higher than the stored unlock count.
	/// </summary>
	public static int unlocklevel;
	/// <summary>
	/// Starts as the finished level number and is incremented by the next-level button just before
	/// the scene name is built from it.
	/// </summary>
	public static int nextlevel = 0;
	/// <summary>
	/// All three flags start false and showRating sets exactly one, so only one branch of Start's
	/// star-animation chain runs.
	/// </summary>
	private bool draw2Stars;
	private bool draw3Stars;
	private bool draw1Stars;
	/// <summary>
	/// Design resolution that scaledRect maps from. A width authored as 1280 fills the whole screen
	/// width, and a height of 800 fills the whole screen height.
	/// </summary>
	private float customWidth = 1280f;
	private float customHeight = 800f;
	public GUIText yourTime;
	public GUIText bestTime;
	/// <summary>
	/// One object per star, activated in order by showEffect as each star tween finishes. It needs
	/// at least as many entries as stars drawn, up to three.
	/// </summary>
	public GameObject[] stars;
	/// <summary>
	/// Counts showEffect callbacks. Start zeroes it before any star tween begins, so the first
	/// callback lands on case 1.
	/// </summary>
	private int setCurrentPosition;

	void Start () {
		// The guard lets this screen open when no selectedBikeData instance exists.
		if(selectedBikeData.mee != null) {
			selectedBikeData.mee.cameFromTruckSel = false;
		}

		// Writes a default only when the key is missing, so saved records are never overwritten
		// here. A 100-minute default is higher than any run under 100 minutes, so the first finish
		// of a level passes the fewer-minutes test in storeBestTime and is saved.
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel1Min)) PlayerPrefs.SetInt (gameEnum.bestLevel1Min, 100);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel2Min)) PlayerPrefs.SetInt (gameEnum.bestLevel2Min, 100);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel3Min)) PlayerPrefs.SetInt (gameEnum.bestLevel3Min, 100);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel4Min)) PlayerPrefs.SetInt (gameEnum.bestLevel4Min, 100);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel5Min)) PlayerPrefs.SetInt (gameEnum.bestLevel5Min, 100);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel6Min)) PlayerPrefs.SetInt (gameEnum.bestLevel6Min, 100);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel7Min)) PlayerPrefs.SetInt (gameEnum.bestLevel7Min, 100);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel8Min)) PlayerPrefs.SetInt (gameEnum.bestLevel8Min, 100);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel9Min)) PlayerPrefs.SetInt (gameEnum.bestLevel9Min, 100);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel10Min)) PlayerPrefs.SetInt (gameEnum.bestLevel10Min, 100);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel11Min)) PlayerPrefs.SetInt (gameEnum.bestLevel11Min, 100);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel12Min)) PlayerPrefs.SetInt (gameEnum.bestLevel12Min, 100);

		// Default seconds for each level, paired with the 100-minute defaults above; neither
		// default is shown as a real time once a run has been stored.
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel1Sec)) PlayerPrefs.SetInt (gameEnum.bestLevel1Sec, 600);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel2Sec)) PlayerPrefs.SetInt (gameEnum.bestLevel2Sec, 600);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel3Sec)) PlayerPrefs.SetInt (gameEnum.bestLevel3Sec, 600);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel4Sec)) PlayerPrefs.SetInt (gameEnum.bestLevel4Sec, 600);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel5Sec)) PlayerPrefs.SetInt (gameEnum.bestLevel5Sec, 600);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel6Sec)) PlayerPrefs.SetInt (gameEnum.bestLevel6Sec, 600);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel7Sec)) PlayerPrefs.SetInt (gameEnum.bestLevel7Sec, 600);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel8Sec)) PlayerPrefs.SetInt (gameEnum.bestLevel8Sec, 600);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel9Sec)) PlayerPrefs.SetInt (gameEnum.bestLevel9Sec, 600);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel10Sec)) PlayerPrefs.SetInt (gameEnum.bestLevel10Sec, 600);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel11Sec)) PlayerPrefs.SetInt (gameEnum.bestLevel11Sec, 600);
		if(!PlayerPrefs.HasKey(gameEnum.bestLevel12Sec)) PlayerPrefs.SetInt (gameEnum.bestLevel12Sec, 600);

		// Font size follows screen width with integer division: a 1280-pixel-wide screen gives
		// 1280/36 = 35.
		yourTime.fontSize = Screen.width/36;
		bestTime.fontSize = Screen.width/36;

		newLevelComplete.inviteOneTime = false;
		newLevelComplete.levelcomplete = true;
		// nextlevel starts at the finished level and unlocklevel is one higher; for level 5 these
		// are 5 and 6.
		newLevelComplete.nextlevel = JControlledCar.currentlevel;
		newLevelComplete.unlocklevel = newLevelComplete.nextlevel;
		newLevelComplete.unlocklevel++;
		// showRating must run here, because the next line adds levelscore and the animation chain
		// below reads the draw flags it sets.
		showRating();

		// PlayerPrefs.GetInt returns 0 for a missing key, so the first completion stores just this
		// level's score; later ones add to the total.
		PlayerPrefs.SetInt(GameEnums.Score, PlayerPrefs.GetInt(GameEnums.Score) + newLevelComplete.levelscore);

		// Only ever raises the count. With 6 already unlocked, finishing level 3 (unlocklevel 4)
		// leaves it at 6; with 2 unlocked it becomes 4.
		if(newLevelComplete.unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)){
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, newLevelComplete.unlocklevel);
		}

		// Reset before the star tweens are started below, so their callbacks count from 1.
		setCurrentPosition = 0;

		// Each texture is found by object name, so the scene must contain objects with these exact
		// names, or reading guiTexture from a null result throws.
		levelUpText                				 = GameObject.Find("levelUpText").guiTexture;
		// Keeps the authored inset size but rescales it from 1280x800 to the current screen; with
		// x and y at 0, the texture's origin stays at its object's position.
		levelUpText.pixelInset   				 = scaledRect(0.0f, 0.0f, levelUpText.gameObject.guiTexture.pixelInset.width,levelUpText.gameObject.guiTexture.pixelInset.height);

		goodJobText                				 = GameObject.Find("goodJobText").guiTexture;
		goodJobText.pixelInset   				 = scaledRect(0.0f, 0.0f, goodJobText.gameObject.guiTexture.pixelInset.width, goodJobText.gameObject.guiTexture.pixelInset.height);

		Facebook                				 = GameObject.Find("Facebook").guiTexture;
		// The button's authored inset size and the figures 1280 and 480 go into
		// guiControl.buttoncalculations; the new inset is then built from guiControl.ydashval and
		// guiControl.zval, read right after the call.
		guiControl.buttoncalculations(Facebook.gameObject.guiTexture.pixelInset.width, Facebook.gameObject.guiTexture.pixelInset.height, 1280, 480);
		// Both width and height divide Screen.width, so button size follows only the screen width,
		// unlike the scaledRect textures.
		Facebook.pixelInset   				 	 = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		HomeBtn                				 	 = GameObject.Find("HomeBtn").guiTexture;
		guiControl.buttoncalculations(HomeBtn.gameObject.guiTexture.pixelInset.width, HomeBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		HomeBtn.pixelInset   				 	 = new Rect(0, 0, Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		moreGames                				 = GameObject.Find("moreGames").guiTexture;
		guiControl.buttoncalculations(moreGames.gameObject.guiTexture.pixelInset.width, moreGames.gameObject.guiTexture.pixelInset.height, 1280, 480);
		moreGames.pixelInset   				 	 = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		board                				  	 = GameObject.Find("board").guiTexture;
		board.pixelInset   				  	 	 = scaledRect(0.0f, 0.0f, board.gameObject.guiTexture.pixelInset.width,board.gameObject.guiTexture.pixelInset.height);

		star1                				  	 = GameObject.Find("star1").guiTexture;
		star1.pixelInset   				  		 = scaledRect(0.0f, 0.0f, star1.gameObject.guiTexture.pixelInset.width,star1.gameObject.guiTexture.pixelInset.height);

		star2                					 	 = GameObject.Find("star2").guiTexture;
		star2.pixelInset   				  		 = scaledRect(0.0f, 0.0f, star2.gameObject.guiTexture.pixelInset.width,star2.gameObject.guiTexture.pixelInset.height);

		star3                					 	 = GameObject.Find("star3").guiTexture;
		star3.pixelInset   				  		 = scaledRect(0.0f, 0.0f, star3.gameObject.guiTexture.pixelInset.width,star3.gameObject.guiTexture.pixelInset.height);

		nextLevelBtn                 		     = GameObject.Find("nextLevelBtn").guiTexture;
		guiControl.buttoncalculations(nextLevelBtn.gameObject.guiTexture.pixelInset.width, nextLevelBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		nextLevelBtn.pixelInset   				 = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		replayBtn                 	   		     = GameObject.Find("replayBtn").guiTexture;
		guiControl.buttoncalculations(replayBtn.gameObject.guiTexture.pixelInset.width, replayBtn.gameObject.guiTexture.pixelInset.height, 1280, 480);
		replayBtn.pixelInset   				 	 = new Rect(0,0,Screen.width/guiControl.ydashval, Screen.width/guiControl.zval);

		// Fires 2.4 s after Start, just after the last button tween begins at 2.3 s.
		Invoke("ShakeComplete", 2.4f);

		// The title fades to full alpha and tweens its scale within 0.3 s, starting 0.1 s in,
		// before any star appears.
		iTween.FadeTo(levelUpText.gameObject, iTween.Hash("alpha",1, "time",0.3, "delay",0.1, "easetype", "easeOutQuint"));
		iTween.ScaleTo(levelUpText.gameObject, iTween.Hash("x",0, "y",0, "time",0.2, "delay",0.1, "volume", 2, "easetype", "easeOutQuint"));

		// Stars are staggered 0.5 s apart, at 0.6, 1.1 and 1.6 s. Each ScaleTo calls showEffect on
		// this object when it ends, so the callbacks arrive in star order and activate stars[0],
		// stars[1] and stars[2] in turn.
		if(draw1Stars) {
			iTween.FadeTo(star1.gameObject, iTween.Hash("alpha",1, "time",0.30, "delay",0.6,"easetype", "easeOutElastic"));
			iTween.ScaleTo(star1.gameObject, iTween.Hash("x",0, "y",0, "time",0.2, "delay",0.60,"easetype", "easeOutElastic", "onComplete", "showEffect", "onCompleteTarget", gameObject));
		} else if(draw2Stars) {
			iTween.FadeTo(star1.gameObject, iTween.Hash("alpha",1, "time",0.3, "delay",0.6,"easetype", "easeOutElastic"));
			iTween.ScaleTo(star1.gameObject, iTween.Hash("x",0, "y",0, "time",0.2, "delay",0.6,"easetype", "easeOutElastic", "onComplete", "showEffect", "onCompleteTarget", gameObject));

			iTween.FadeTo(star2.gameObject, iTween.Hash("alpha",1, "time",0.3, "delay",1.1,"easetype", "easeOutElastic"));
			iTween.ScaleTo(star2.gameObject, iTween.Hash("x",0, "y",0, "time",0.2, "delay",1.1,"easetype", "easeOutElastic", "onComplete", "showEffect", "onCompleteTarget", gameObject));
		} else if(draw3Stars) {
			iTween.FadeTo(star1.gameObject, iTween.Hash("alpha",1, "time",0.3, "delay",0.6,"easetype", "easeOutElastic"));
			iTween.ScaleTo(star1.gameObject, iTween.Hash("x",0, "y",0, "time",0.2, "delay",0.6,"easetype", "easeOutElastic", "onComplete", "showEffect", "onCompleteTarget", gameObject));

			iTween.FadeTo(star2.gameObject, iTween.Hash("alpha",1, "time",0.3, "delay",1.1,"easetype", "easeOutElastic"));
			iTween.ScaleTo(star2.gameObject, iTween.Hash("x",0, "y",0, "time",0.2, "delay",1.1,"easetype", "easeOutElastic", "onComplete", "showEffect", "onCompleteTarget", gameObject));

			iTween.FadeTo(star3.gameObject, iTween.Hash("alpha",1, "time",0.3, "delay",1.6,"easetype", "easeOutElastic"));
			iTween.ScaleTo(star3.gameObject, iTween.Hash("x",0, "y",0, "time",0.2, "delay",1.6,"easetype", "easeOutElastic", "onComplete", "showEffect", "onCompleteTarget", gameObject));
		}

		// Buttons slide in one after another from 1.8 s to 2.3 s. The others move to y 0.03 in
		// normalized screen coordinates with increasing x, while the Facebook texture only moves
		// vertically.
		iTween.MoveTo(Facebook.gameObject, iTween.Hash("y",0.19, "time",0.4, "delay",1.8,  "volume", 1.0, "easetype", "easeOutQuint"));
		iTween.MoveTo(replayBtn.gameObject, iTween.Hash("x",0.2966513, "y",0.03, "time",0.4, "delay",2.0,  "volume", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(HomeBtn.gameObject, iTween.Hash("x",0.4066513, "y",0.03, "time",0.4, "delay",2.1,  "volume", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(moreGames.gameObject, iTween.Hash("x",0.5266513, "y",0.03, "time",0.4, "delay",2.2,  "volume", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo(nextLevelBtn.gameObject, iTween.Hash("x",0.6382086,  "y",0.03, "time",0.4, "delay",2.3,  "volume", 1, "easetype", "easeOutQuint"));

		// Runs after the score and unlock updates; it also fills both time texts, so those texts
		// stay unchanged for level numbers outside 1 to 12.
		storeBestTime();

		// Submits the accumulated total score, not just this level's score.
		PlayGameServices.submitScore(GSConfig.LB_1, PlayerPrefs.GetInt(GameEnums.Score));
		Invoke("addhiFun", 1);
	}

	/// <summary>
	/// Scales each axis on its own, so aspect ratio follows the screen. On a 1024x768 screen, a
	/// 200x100 rect becomes 200*1024/1280 = 160 wide and 100*768/800 = 96 high.
	/// </summary>
	private Rect scaledRect(float x, float y, float width, float height) {
		x = x * Screen.width / customWidth;
		y = y * Screen.height / customHeight;
		width = width * Screen.width / customWidth;
		height = height * Screen.height / customHeight;
		return new Rect(x, y, width, height);
	}

	/// <summary>
	/// Called once per finished star tween. Each call advances the counter and activates the
	/// matching star; calls beyond the third match no case and do nothing.
	/// </summary>
	private void showEffect() {
		setCurrentPosition++;
		switch (setCurrentPosition) {
		case 1:
			stars[0].SetActive(true);
			break;
		case 2:
			stars[1].SetActive(true);
			break;
		case 3:
			stars[2].SetActive(true);
			break;
		}
	}

	private void addhiFun() {
	}

	/// <summary>
	/// Runs the configured action set for the level-complete page once the intro animations have
	/// started.
	/// </summary>
	private void ShakeComplete() {
		gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
	}

	/// <summary>
	/// Rates by the absolute value of JControlledCar.timeseconds. For example, 120 s falls in the
	/// middle band and gives two stars and 3000. Exactly 90 s also gives two stars, and 180 s or
	/// more gives one star and 1000.
	/// </summary>
	private void showRating() {
		_totalSecs = Mathf.Abs (JControlledCar.timeseconds);
		 if (_totalSecs < 90f) {
			draw3Stars = true;
			levelscore = 5000;
		} else
		if (_totalSecs >= 90f && _totalSecs < 180f) {
			draw2Stars = true;
			levelscore = 3000;
		} else {
			levelscore = 1000;
			draw1Stars = true;
		}
	}

	/// <summary>
	/// A left click or touch is handled only while WebViewTest.ismoreGamesShowing is false, so taps
	/// meant for that view don't press these buttons.
	/// </summary>
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			if(!WebViewTest.ismoreGamesShowing) {
				MovementControl(Input.mousePosition);
			}
		}
	}

	/// <summary>
	/// Stores the target scene and action index for RequestToLoadLevel, then plays the press effect
	/// on the tapped button.
	/// </summary>
	private void SetToActiveButton(GameObject gObject, string loadLevel, int cIndex) {
		loadLevelName = loadLevel;
		currentIndex = cIndex;
		// The scale dips to -0.02 over 0.1 s and returns to 0, about 0.3 s in all. The action runs
		// only when the second tween completes.
		iTween.ScaleTo(gObject.gameObject, iTween.Hash("x",-0.02, "y",-0.02, "time",0.10,"delay",0.10, "easetype", "easeInOutQuart"));
		iTween.ScaleTo(gObject.gameObject, iTween.Hash("x",0, "y",0, "time",0.1,"delay",0.20, "easetype","easeInOutQuart", "onComplete", "RequestToLoadLevel", "onCompleteTarget", gameObject));
	}

	/// <summary>
	/// Reads currentIndex and loadLevelName when the press tween ends, not when it began. A second
	/// tap during the tween replaces them before this runs.
	/// </summary>
	private void RequestToLoadLevel() {
		switch (currentIndex) {
		case 0:
			// Only the home button uses this path, passing "NewMenu"; the other buttons pass an
			// empty name and rely on their index.
			Application.LoadLevel(loadLevelName);
			break;
		case 1:
			gameConfigs.moreGames();
			break;
		case 2:
			GameConfigs2015.shareNew();
			break;
		case 3:
			// After finishing level 3, nextlevel goes from 3 to 4, so the Loading scene is told to
			// load "Level4". The flag records that the next level was entered from this screen.
			newLevelComplete.cameFromLevelCompeter = true;
			newLevelComplete.nextlevel++;
			JControlledCar.started = false;
			Loading.levelName = "Level" + newLevelComplete.nextlevel;
			Application.LoadLevel("Loading");
			break;
		case 4:
			// Replay rebuilds the name from the level just played, for example "Level3", and goes
			// through the Loading scene the same way.
			Loading.levelName = "Level" + JControlledCar.currentlevel;
			Application.LoadLevel("Loading");
			JControlledCar.started = false;
			break;
		}
	}

	/// <summary>
	/// position is in screen pixels, the same space as GetScreenRect. The indices are: Facebook 2,
	/// home 0, more games 1, next level 3, replay 4. Each rect is tested separately rather than as
	/// an else-if chain.
	/// </summary>
	void MovementControl(Vector2 position) {
		if(Facebook.GetScreenRect().Contains(position)) {
			SetToActiveButton(Facebook.gameObject, string.Empty, 2);
		}

		if(HomeBtn.GetScreenRect().Contains(position)) {
			SetToActiveButton(HomeBtn.gameObject, "NewMenu", 0);
		}

		if(moreGames.GetScreenRect().Contains(position)) {
			SetToActiveButton(moreGames.gameObject, string.Empty, 1);
		}

		if(nextLevelBtn.GetScreenRect().Contains(position)) {
			SetToActiveButton(nextLevelBtn.gameObject, string.Empty, 3);
		}

		if(replayBtn.GetScreenRect().Contains(position)) {
			SetToActiveButton(replayBtn.gameObject, string.Empty, 4);
		}

	}

	/// <summary>
	/// Declared but not read or written by any code in this class.
	/// </summary>
	private string text;

	/// <summary>
	/// Absolute run time in seconds, filled by showRating and compared against 90 and 180.
	/// </summary>
	private float _totalSecs;

	/// <summary>
	/// For levels 1 to 12, compares the run's displayed minutes and seconds from newsmoothfollow
	/// against that level's stored best, saves it when better, then shows both times. A stored
	/// 02:30 is replaced by 02:10 through the first test and by 01:50 through the second; 02:40
	/// changes nothing.
	/// </summary>
	private void storeBestTime() {
		if (JControlledCar.currentlevel == 1) {
			// Same minutes with equal or fewer seconds counts as a record, so an exact tie is
			// rewritten with identical values.
			if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel1Min) && 
			    newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel1Sec)) {
				PlayerPrefs.SetInt(gameEnum.bestLevel1Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}

			// Fewer minutes wins whatever the seconds are, which is also how the 100-minute
			// default is replaced on the first finish.
			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel1Min)) {
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel1Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);
			}

			// "{0:00}" pads each part to at least two digits, so 3 minutes 5 seconds shows as
			// "03:05"; the 100 and 600 defaults would print as three digits.
			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel1Min), PlayerPrefs.GetInt(gameEnum.bestLevel1Sec));
		} else
		if (JControlledCar.currentlevel == 2) {

			if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel2Min) && 
			    newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel2Sec)) {
				PlayerPrefs.SetInt(gameEnum.bestLevel2Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}

			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel2Min)) {
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel2Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, newsmoothfollow.displaySeconds);
			}

			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel2Min), PlayerPrefs.GetInt(gameEnum.bestLevel2Sec));
		
		} else 
		if (JControlledCar.currentlevel == 3) {

			if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel3Min) && 
			    newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel3Sec)) {
				PlayerPrefs.SetInt(gameEnum.bestLevel3Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}

			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel3Min)) {
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel3Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, newsmoothfollow.displaySeconds);
			}

			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel3Min), PlayerPrefs.GetInt(gameEnum.bestLevel3Sec));

		}else 
		if (JControlledCar.currentlevel == 4) {

			if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel4Min) && 
			    newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel4Sec)) {
				PlayerPrefs.SetInt(gameEnum.bestLevel4Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}

			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel4Min)) {
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel4Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, newsmoothfollow.displaySeconds);
			}

			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel4Min), PlayerPrefs.GetInt(gameEnum.bestLevel4Sec));


		}else 
		if (JControlledCar.currentlevel == 5) {

			if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel5Min) && 
			    newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel5Sec)) {
				PlayerPrefs.SetInt(gameEnum.bestLevel5Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}

			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel5Min)) {
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel5Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);
			}

			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel5Min), PlayerPrefs.GetInt(gameEnum.bestLevel5Sec));


		}else 
		if (JControlledCar.currentlevel == 6) {

			if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel6Min) && 
			    newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel6Sec)) {
				PlayerPrefs.SetInt(gameEnum.bestLevel6Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}

			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel6Min)) {
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel6Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, newsmoothfollow.displaySeconds);
			}

			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel6Min), PlayerPrefs.GetInt(gameEnum.bestLevel6Sec));


		}else 
		if (JControlledCar.currentlevel == 7) {

			if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel7Min) && 
			    newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel7Sec)) {
				PlayerPrefs.SetInt(gameEnum.bestLevel7Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}

			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel7Min)) {
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel7Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, newsmoothfollow.displaySeconds);
			}

			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel7Min), PlayerPrefs.GetInt(gameEnum.bestLevel7Sec));


		}else 
		if (JControlledCar.currentlevel == 8) {

			if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel8Min) && 
			    newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel8Sec)) {
				PlayerPrefs.SetInt(gameEnum.bestLevel8Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}

			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel8Min)) {
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel8Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);
			}

			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel8Min), PlayerPrefs.GetInt(gameEnum.bestLevel8Sec));


		}else 
		if (JControlledCar.currentlevel == 9) {

			if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel9Min) && 
			    newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel9Sec)) {
				PlayerPrefs.SetInt(gameEnum.bestLevel9Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}

			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel9Min)) {
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel9Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);
			}

			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel9Min), PlayerPrefs.GetInt(gameEnum.bestLevel9Sec));


		}else 
		if (JControlledCar.currentlevel == 10) {

			if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel10Min) && 
			    newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel10Sec)) {
				PlayerPrefs.SetInt(gameEnum.bestLevel10Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}

			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel10Min)) {
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel10Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);
			}

			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel10Min), PlayerPrefs.GetInt(gameEnum.bestLevel10Sec));


		}else 
		if (JControlledCar.currentlevel == 11) {

			if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel11Min) && 
			    newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel11Sec)) {
				PlayerPrefs.SetInt(gameEnum.bestLevel11Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}

			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel11Min)) {
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel11Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);
			}

			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel11Min), PlayerPrefs.GetInt(gameEnum.bestLevel11Sec));


		}else 
		if (JControlledCar.currentlevel == 12) {

			if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel12Min) && 
			    newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel12Sec)) {
				PlayerPrefs.SetInt(gameEnum.bestLevel12Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);
				print("new minutes and seconds record");
			}

			if(newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel12Min)) {
				print ("new minutes record");
				PlayerPrefs.SetInt(gameEnum.bestLevel12Min, newsmoothfollow.displayMinutes);
				PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);
			}

			yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
			bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel12Min), PlayerPrefs.GetInt(gameEnum.bestLevel12Sec));


		}

	}

	/// <summary>
	/// Set to true only by the next-level action in this class; it is static, so its value belongs
	/// to the class rather than to this screen's instance.
	/// </summary>
	public static bool cameFromLevelCompeter;

	/// <summary>
	/// Written by SetToActiveButton and read later by RequestToLoadLevel when the press tween
	/// completes; they hold the most recent tap's values.
	/// </summary>
	private int currentIndex;
	private string loadLevelName;
}
