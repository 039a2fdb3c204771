/*
 * Each test loads Level4 and runs two frames of 0.05 s, so any answer queued for the next frame
 * has arrived. The tests then check the gear lever, the tyre spin, and the sign-in with its
 * achievement.
 */
using UnityEngine;
using Xunit;

public class InLevelTests : GameTest
{
	public InLevelTests()
	{
		Host.Load("Level4");
		Host.Run(0.1f);
	}

	[Fact]
	public void TheGearLeverMovesOnlyOnALongSwipeAndRightBlocksUp()
	{
		Program.DragLever(80, 0);
		Assert.False(swipe1.park);

		Program.DragLever(100, 0);
		Assert.True(swipe1.park);
		Program.DragLever(0, 100);
		Assert.True(swipe1.swipegear);
	}

	[Fact]
	public void TyresSpinOnlyWithTyrestop()
	{
		Host.Run(0.5f);
		Assert.Equal(0f, GameObject.Find("tyre1").transform.eulerAngles.z);
		wpobstacle.tyrestop = true;
		Host.Run(0.5f);
		// Ten frames give 75 degrees, which is 7.5 degrees a frame at time scale 1.
		Assert.Equal(75f, GameObject.Find("tyre2").transform.eulerAngles.z, 0.01f);
	}

	[Fact]
	public void SignInSetsTheFlagAndOneAchievementIsUnlockedForACountInRange()
	{
		Assert.True(GSConfig.isSignG);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 11);
		GSConfig.checkAchievments();
		Assert.Empty(PlayGameServices.unlockedAchievements);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		GSConfig.checkAchievments();
		Assert.Equal(new[] { GSConfig.ACH_3 }, PlayGameServices.unlockedAchievements);
	}
}
