/*
 * Drives the NewMenu scene through the test host. It checks what a first start writes to
 * PlayerPrefs and that a later start keeps a raised unlocked count. It also checks that the
 * tap-to-play prompt leads to TruckSelection only once enough time has passed and no more-games
 * view is showing.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void FirstStartSeedsSettingsAndATapAfterThePromptLandsGoesToTruckSelection()
	{
		Host.Load("NewMenu");
		Host.Run(1f);
		// After one second the tap is expected to be ignored, so the scene stays NewMenu.
		Program.TapOn("TEX_TAP_TO_PLAY");
		Assert.Equal("NewMenu", Application.loadedLevelName);

		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// Purchased is seeded to -1, while both unlocked counts start at 1.
		Assert.Equal(-1, PlayerPrefs.GetInt(gameEnum.LevelsPurchased));
		foreach (var key in new[] { GameEnums.Truck2unlocked, GameEnums.Truck3unlocked, GameEnums.Truck4unlocked, GameEnums.Truck5unlocked, gameConfigs.NoAdsDone, GameEnums.gplusclicked })
			Assert.Equal("false", PlayerPrefs.GetString(key));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
		Assert.True(PlayerPrefs.HasKey(GameEnums.Score));

		Host.Run(1f);
		// Two seconds in, the same tap is now accepted.
		Program.TapOn("TEX_TAP_TO_PLAY");
		// The menu loads Loading, whose start loads the scene named in Loading.levelName.
		Assert.Equal("TruckSelection", Application.loadedLevelName);
	}

	[Fact]
	public void ALaterStartKeepsTheRaisedUnlockedCount()
	{
		Host.Load("NewMenu");
		Host.Run(0.1f);
		// The second load must not put this back to 1.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 5);
		Host.Load("NewMenu");
		Host.Run(0.1f);
		Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void ATapWhileMoreGamesShowsDoesNothing()
	{
		Host.Load("NewMenu");
		Host.Run(2f);
		// Set after the two-second wait, so the tap would otherwise be accepted.
		WebViewTest.ismoreGamesShowing = true;
		Program.TapOn("TEX_TAP_TO_PLAY");
		Host.Run(0.1f);
		Assert.Equal("NewMenu", Application.loadedLevelName);
	}
}
