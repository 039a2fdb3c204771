using Prime31;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh, with the scenes that the example builds.
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		Program.RegisterScenes();
		WebViewTest.ismoreGamesShowing = false;
		JControlledCar.isTryagainShowing = false;
		JControlledCar.isRequestToChangeTruck = false;
		LevelController.isPause = false;
		mute.mute1 = false;
		wpobstacle.tyrestop = false;
		GSConfig.isSignG = false;
		GoogleIAB.requests.Clear();
		PlayGameServices.unlockedAchievements.Clear();
	}
}
