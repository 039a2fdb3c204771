// Stand-in for the Play Games services plugin (PlayGameServices, GPGManager): a local player signs
// in on the next frame; achievements and scores are recorded here and printed, not sent anywhere.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class PlayGameServices
{
	public static readonly HashSet<string> unlockedAchievements = new HashSet<string>();
	public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

	public static void init(string clientId, bool requestAppState, bool fetchMetadata, bool pauseWhileShowing)
	{
		Debug.Log("Play Games: init");
		Host.NextFrame(() => GPGManager.authenticationSucceeded("LocalPlayer"));
	}

	public static void unlockAchievement(string achievementId, bool showNotification)
	{
		unlockedAchievements.Add(achievementId);
		Debug.Log("Play Games: achievement unlocked " + achievementId);
	}

	public static void submitScore(string leaderboardId, long score)
	{
		scores[leaderboardId] = score;
		Debug.Log("Play Games: score " + score + " on " + leaderboardId);
	}
}

public static class GPGManager
{
	public static event Action<string> authenticationSucceededEvent;

	internal static void authenticationSucceeded(string playerName)
	{
		Debug.Log("Play Games: signed in " + playerName);
		authenticationSucceededEvent?.Invoke(playerName);
	}
}
