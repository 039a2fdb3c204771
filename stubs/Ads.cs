// Stand-in for the ads, more-games and sharing plugin (gameConfigs, GameConfigs2015, WebViewTest):
// a full-screen ad is recorded and printed, not shown; more games and sharing open an address with
// Application.OpenURL.
using System.Collections.Generic;
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public static bool ForMobile = true;
	public static string NoAdsDone = "NoAdsDone";
	public static int MENU_page = 1;
	public static int LEVELCOMPLETE_page = 2;
	// The pages whose ad was shown, in order.
	public static readonly List<int> adsShown = new List<int>();

	void Awake()
	{
		mee = this;
	}

	public void runActions(int page)
	{
		if (PlayerPrefs.GetString(NoAdsDone) == "true")
			return;
		adsShown.Add(page);
		Debug.Log("ad: full-screen ad of page " + page);
	}

	public static void moreGames() => Application.OpenURL("market://more-games");
}

public static class GameConfigs2015
{
	public static void shareNew() => Application.OpenURL("market://share");
}

public static class WebViewTest
{
	// Whether the more-games view is open; the host sets it.
	public static bool ismoreGamesShowing;
}
