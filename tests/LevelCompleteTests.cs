/*
 * Each test drives the level-complete screen through Program.FinishLevel, which sets the race time
 * and runs the rebuilt scene for 2.5 s. The tests then check the stars, score, unlocked count,
 * times and buttons that it leaves. Text reads a GUIText by object name from the latest screen.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelCompleteTests : GameTest
{
	static string Text(string name) => GameObject.Find(name).GetComponent<GUIText>().text;

	/// <summary>
	/// 89 s is the slowest time for three stars and 5000 points, 90 s already gives two stars and
	/// 3000, and 180 s gives one star and 1000.
	/// </summary>
	[Theory]
	[InlineData(89, 3, 5000)]
	[InlineData(90, 2, 3000)]
	[InlineData(180, 1, 1000)]
	public void TheFinishTimeGivesStarsAndScore(int seconds, int stars, int score)
	{
		Program.FinishLevel(3, seconds);
		Assert.Equal(score, newLevelComplete.levelscore);
		Assert.Equal(stars, GameObject.Find("newLevelComplete").GetComponent<newLevelComplete>().stars.Count(effect => effect.activeInHierarchy));
	}

	[Fact]
	public void TheTotalAddsUpAndAReplayOfAnEarlierLevelKeepsTheUnlockedCount()
	{
		Program.FinishLevel(3, 75);
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Program.FinishLevel(1, 150);
		// 5000 for level 3 in 75 s plus 3000 for level 1 in 150 s makes 8000, and the leaderboard
		// receives the same total.
		Assert.Equal(8000, PlayerPrefs.GetInt(GameEnums.Score));
		Assert.Equal(8000, PlayGameServices.scores[GSConfig.LB_1]);
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void ABetterTimeReplacesTheBestAndAWorseOneKeepsIt()
	{
		Program.FinishLevel(5, 150);
		Assert.Equal("02:30", Text("bestTime"));
		Program.FinishLevel(5, 75);
		Assert.Equal("01:15", Text("bestTime"));
		Program.FinishLevel(5, 80);
		Assert.Equal("01:20", Text("yourTime"));
		Assert.Equal("01:15", Text("bestTime"));
		Program.FinishLevel(5, 70);
		Assert.Equal("01:10", Text("bestTime"));
	}

	[Fact]
	public void NextLoadsTheFollowingLevelReplayThisOneAndHomeTheMenu()
	{
		Program.FinishLevel(3, 75);
		Program.TapOn("nextLevelBtn");
		Host.Run(0.5f);
		Assert.Equal("Level4", Loading.levelName);
		Assert.Equal("Level4", Application.loadedLevelName);

		Program.FinishLevel(3, 75);
		// The replay button's place in the row of buttons.
		Host.Tap(0.2966513f * Screen.width + 10, 0.03f * Screen.height + 10);
		Host.Run(0.5f);
		Assert.Equal("Level3", Application.loadedLevelName);

		Program.FinishLevel(3, 75);
		Program.TapOn("HomeBtn");
		Host.Run(0.5f);
		Assert.Equal("NewMenu", Application.loadedLevelName);
	}
}
