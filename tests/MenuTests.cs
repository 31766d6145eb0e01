/*
 * Drives the main menu through the GameTest harness: Menu takes saved key/value pairs, Do sends
 * clicks and waits, and each test checks the loaded level, button materials, the ad flag, the quit
 * flag or the recorded log.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MenuStartShowsTheBanner()
	{
		string text = log.ToString();
		// IndexOf gives -1 for missing text, so created >= 0 plus the strict ordering also proves
		// that the request and show entries exist.
		int created = text.IndexOf("create banner"), requested = text.IndexOf("request banner"), shown = text.IndexOf("show banner");
		Assert.True(created >= 0 && created < requested && requested < shown);
		Assert.True(GameController.ShowAds);
	}

	[Fact]
	public void LevelButtonsLoadTheirLevelAndHideTheBanner()
	{
		// Restarts before each click so buttons 1 to 17 are each pressed from a fresh menu.
		for (int n = 1; n <= 17; n++)
		{
			Program.Start();
			Do("click but" + n);
			Assert.Equal(n, Application.loadedLevel);
			Assert.False(GameController.ShowAds);
		}
		Assert.Contains("hide banner", log.ToString());
	}

	[Fact]
	public void AboutResetAndExitButtons()
	{
		Do("click AboutBut");
		Assert.Equal("About", Application.loadedLevelName);
		Do("click PlaneAbout");
		Assert.Equal(0, Application.loadedLevel);

		Menu("2_level", "80", "2_levelDone", "1");
		Assert.Equal("button1", Find("but2").renderer.material.name);
		// The short wait comes before checking that the reset cleared the saved points and the
		// finished look.
		Do("click RESETSC", "wait 0.02");
		Assert.Equal(0, PlayerPrefs.GetInt("2_level"));
		Assert.NotEqual("button1", Find("but2").renderer.material.name);

		Do("click EXIT");
		Assert.True(Host.quit);
	}

	[Fact]
	public void FinishedLevelsAndLocksFollowSavedPoints()
	{
		Menu("3_levelDone", "1", "20_levelDone", "1", "1_level", "4000", "7_level", "5080");
		Assert.Equal("button1", Find("but3").renderer.material.name);
		Assert.NotEqual("button1", Find("but4").renderer.material.name);
		Assert.Equal("Lock", Find("but20").renderer.material.name);
		Assert.NotEqual("Lock", Find("but19").renderer.material.name);
		Do("click but20");
		// A locked button keeps level 0 loaded.
		Assert.Equal(0, Application.loadedLevel);
		Do("click but19");
		Assert.Equal(19, Application.loadedLevel);
	}

	[Fact]
	public void LevelEighteenOpensAtExactlyItsTotal()
	{
		Menu("1_level", "4999");
		Assert.Equal("Lock", Find("but18").renderer.material.name);
		Do("click but18");
		Assert.Equal(0, Application.loadedLevel);

		// With 4999 already saved, one more point gives exactly 5000.
		Menu("2_level", "1");
		Assert.NotEqual("Lock", Find("but18").renderer.material.name);
		Do("click but18");
		Assert.Equal(18, Application.loadedLevel);
	}
}
