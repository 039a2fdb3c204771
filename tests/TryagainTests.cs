/*
 * Fails a level through the test program and taps the try-again panel's buttons. The tests check
 * the loaded scene, the static car flags a retry must clear or a hidden panel must keep, the time
 * scale and listener volume, and the truck-change label.
 */
using UnityEngine;
using Xunit;

public class TryagainTests : GameTest
{
	[Theory]
	[InlineData(false, 1f)]
	[InlineData(true, 0f)]
	public void RetryReloadsTheLevelAndClearsTheFailedRun(bool paused, float volume)
	{
		LevelController.isPause = paused;
		Program.FailLevel("Level2");
		// Set after failing, so the retry must be seen clearing it.
		JControlledCar.started = true;
		var failed = JControlledCar.mee;
		Program.TapOn("newTryagainBtn");
		Assert.Equal("Level2", Application.loadedLevelName);
		// The reload creates a new car instance, and the old instance's panel must end inactive.
		Assert.NotSame(failed, JControlledCar.mee);
		Assert.False(failed.tryAgainBg.gameObject.activeInHierarchy);
		Assert.False(JControlledCar.started || JControlledCar.levelfail || JControlledCar.isTryagainShowing);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(volume, AudioListener.volume);
	}

	[Fact]
	public void ATapWhileThePanelIsHiddenDoesNothing()
	{
		Program.FailLevel("Level2");
		// The panel object stays active, so an ignored tap shows that the buttons check this flag.
		JControlledCar.isTryagainShowing = false;
		Program.TapOn("newTryagainHomeBtn");
		Host.Run(0.1f);
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.True(JControlledCar.levelfail);
		Assert.True(JControlledCar.mee.tryAgainBg.gameObject.activeInHierarchy);
	}

	[Fact]
	public void TheLabelAsksForAnotherTruckOnlyWhenTheLevelWantsOne()
	{
		Program.FailLevel("Level2");
		Assert.Empty(GUI.labels);
		JControlledCar.isRequestToChangeTruck = true;
		// No label is drawn until the level asks for another truck. This short run lets the GUI
		// draw again.
		Host.Run(0.05f);
		Assert.Equal(new[] { "Truck not suitable for this level" }, GUI.labels);
	}

	[Fact]
	public void TheOlderPanelGoesHomeToMenuAndRetriesWithTheMuteSetting()
	{
		Program.FailLevel("Level1");
		Program.TapOn("tryagainHomeBtn");
		Assert.Equal("Menu", Application.loadedLevelName);

		// With mute1 set, a retry from the older panel must leave the listener at volume 0.
		mute.mute1 = true;
		Program.FailLevel("Level1");
		Program.TapOn("tryagainBtn");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(JControlledCar.isTryagainShowing);
	}
}
