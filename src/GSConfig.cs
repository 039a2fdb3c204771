/*
 * Connects the game to the PlayGameServices plugin and maps level progress to achievements. On
 * mobile builds Start initializes the plugin and subscribes to its sign-in event, whose handler
 * sets the static isSignG flag; OnDisable removes that subscription. checkAchievments is static,
 * so other code can call it without an instance once a level count has been saved, and it unlocks
 * the single achievement whose number equals that stored count.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {

    public static string LB_1 = "YOUR_LEADERBOARD_ID";
    public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
    public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
    public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
    public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
    public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";
    public static string ACH_6 = "YOUR_ACHIEVEMENT_ID_6";
    public static string ACH_7 = "YOUR_ACHIEVEMENT_ID_7";
    public static string ACH_8 = "YOUR_ACHIEVEMENT_ID_8";
    public static string ACH_9 = "YOUR_ACHIEVEMENT_ID_9";
    public static string ACH_10 = "YOUR_ACHIEVEMENT_ID_10";
    // Use this for initialization
    void Start () {
        // The plugin is set up and the handler attached only when gameConfigs.ForMobile is true;
        // otherwise nothing here sets isSignG.
        if (gameConfigs.ForMobile)
        {
            PlayGameServices.init("YOUR_PLAY_GAMES_CLIENT_ID", true, true, true);
            GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;

        }
       
    }
    /// <summary>
    /// Set to true by the sign-in handler below; nothing in this class sets it back to false.
    /// </summary>
    public static bool isSignG;
    // Update is called once per frame
    void Update () {

    }
    void OnDisable()
    {
        // Removing a handler that was never added, as on non-mobile builds, leaves the event
        // unchanged, so this needs no ForMobile check.
        GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
    }
    void authenticationSucceededEvent(string param)
    {
      isSignG=true;
    }
    public static void checkAchievments()
    {
        // Each branch compares the saved LevelsUnlocked count with one value: a count of 3 unlocks
        // only ACH_3, not ACH_1 or ACH_2. A missing key, which reads as 0, or any count above 10,
        // such as 15, unlocks nothing.
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 1)
        {
            PlayGameServices.unlockAchievement(ACH_1, true);
        }
        else if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 2)
        {
            PlayGameServices.unlockAchievement(ACH_2, true);
        }
        else if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 3)
        {
            PlayGameServices.unlockAchievement(ACH_3, true);
        }
        else if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 4)
        {
            PlayGameServices.unlockAchievement(ACH_4, true);
        }
        else if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 5)
        {
            PlayGameServices.unlockAchievement(ACH_5, true);
        }
        else if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 6)
        {
            PlayGameServices.unlockAchievement(ACH_6, true);
        }
        else if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 7)
        {
            PlayGameServices.unlockAchievement(ACH_7, true);
        }
        else if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 8)
        {
            PlayGameServices.unlockAchievement(ACH_8, true);
        }
        else if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 9)
        {
            PlayGameServices.unlockAchievement(ACH_9, true);
        }
        else if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 10)
        {
            PlayGameServices.unlockAchievement(ACH_10, true);
        }
    }
}
