/*
 * Checks the goal trigger. A ball reaching the goal saves the score and the finished flag under
 * the level's index and shows the banner. Other colliders do nothing, and falling reloads the same
 * level with the score and pickups reset.
 */
using UnityEngine;
using Xunit;

public class EndOfLevelTests : GameTest
{
	[Fact]
	public void BallInGoalCompletesAndSavesTheLevel()
	{
		PlayerPrefs.SetInt("1_level", 4920);
		Level(5);
		Do("hit pickup1");
		log.GetStringBuilder().Clear();
		Do("hit Goal");
		Assert.True(EndOfLevel.LevelComplete);
		Assert.Equal(4, CameraController.campos);
		// 80 is the one pickup hit just before.
		Assert.Equal(80, PlayerPrefs.GetInt("5_level"));
		Assert.Equal(1, PlayerPrefs.GetInt("5_levelDone"));
		Assert.Contains("show banner", log.ToString());
		Assert.True(GameController.ShowAds);
		float end = GameController.endGameTime;
		// Two things must hold after level end: endGameTime is no longer changed, and the ads stay
		// shown.
		Do("wait 0.1");
		Assert.Equal(end, GameController.endGameTime);
		Assert.True(GameController.ShowAds);

		// This pauses, presses the pause menu's main-menu button, and lets the rebuilt menu read
		// the saved flags.
		Do("mouse 1100 740", "mouse 640 520", "wait 0.02");
		Assert.Equal("button1", Find("but5").renderer.material.name);
		Do("click but18");
		Assert.Equal(18, Application.loadedLevel);
	}

	[Fact]
	public void OtherCollidersDoNotCompleteTheLevel()
	{
		Level(1);
		Find("Goal").SendMessage("OnTriggerEnter", Find("pickup1").collider);
		Assert.False(EndOfLevel.LevelComplete);
		Assert.Equal(0, PlayerPrefs.GetInt("1_levelDone"));
	}

	[Fact]
	public void FallingRestartsTheLevel()
	{
		Level(6);
		Do("hit pickup1", "hit DeathPlane", "wait 0.02");
		Assert.Equal(6, Application.loadedLevel);
		Assert.Equal(0, GameController.tempScore);
		Assert.False(EndOfLevel.PlayerDied);
		Assert.True(Find("pickup1").renderer.enabled);
	}
}
