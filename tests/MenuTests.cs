/*
 * Checks the start scene, the steering menu and the level menu by clicking at screen positions,
 * and the saved progress: stars per level in "s4op", with -1 for a locked level, times in "gtieD"
 * and the "V_nr" value. Level results are saved against the active level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartLoadsProgressAndOpensTheSteeringMenu()
	{
		Game.Start();

		// A fresh start records level 0 unlocked with no stars ("0,-1,-1,").
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Null(GUI.skin.button.normal.background);
		Assert.Contains("FIRST_RUN True", Game.Output);
		Assert.StartsWith("0,-1,-1,", PlayerPrefs.GetString("s4op", ""));
		Assert.Equal(1, Game.Drawn("button1Texture"));
	}

	[Theory]
	[InlineData(460, 0)]
	[InlineData(960, 1)]
	[InlineData(1460, 2)]
	public void SteeringButtonsSetTheTypeAndOpenTheLevelMenu(float x, int type)
	{
		Game.Start();
		// Set to -1 first so the check shows the click set the type.
		GameSettings.STEERING_TYPE = -1;

		// At y 700, x 460, 960 and 1460 give types 0, 1 and 2; the analytics line prints the type
		// plus one.
		Game.Click(x, 700);

		Assert.Equal(type, GameSettings.STEERING_TYPE);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Contains("[GA] Steering Type " + (type + 1), Game.Output);
	}

	[Fact]
	public void SteeringMenuHomeOpensSceneZero()
	{
		Game.Start();
		Game.Click(100, 100);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LevelMenuShowsUnlockedLevelsByStarsAndLoadsAClickedLevel()
	{
		Game.Start();
		Settings.SetActiveLevel(0);
		UserSettings.SaveLevelResult(2, 40);
		// Two stars at level 0 unlock level 1 with none; of 16 tiles the other 14 are locked, and
		// the digits 1 and 2 are drawn.
		Player.Load(2);
		Player.Frames(2);

		Assert.Equal(1, Game.Drawn("star2Texture"));
		Assert.Equal(1, Game.Drawn("star0Texture"));
		Assert.Equal(14, Game.Drawn("blockTexture"));
		Assert.Equal(3, Player.buttons.Count);
		Assert.Equal("12", Game.Text());

		// Choosing the second level's tile sets active level 1 and loads scene 3 within ten
		// frames.
		Rect level2 = Player.buttons[2];
		Game.Click(level2.center.x, level2.center.y);
		Player.Frames(10);

		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, Settings.GetActiveLevel());
	}

	[Fact]
	public void LevelMenuPagesLevelsThatDoNotFitOneScreen()
	{
		Game.Start();
		Settings.SetActiveLevel(5);
		UserSettings.SaveLevelResult(1, 90);
		Player.Load(2);
		// Three columns by two rows give six levels a page, so the seventh, unlocked by the result
		// saved at active level 5, is on page two.
		Game.Find<HUD_LevelMenu>().nomCols = 3;
		Game.Find<HUD_LevelMenu>().nomRows = 2;
		Player.Frames(2);
		Assert.Equal(1, Game.Drawn("rightArrowTexture"));
		Assert.Equal(0, Game.Drawn("leftArrowTexture"));
		float firstLevelX = Player.buttons[1].x;

		Game.Click(1821, 600);
		// Thirty frames let the page slide finish before positions are read.
		Player.Frames(30);

		Assert.Equal(1, Game.Drawn("leftArrowTexture"));
		Assert.Equal(1, Game.Drawn("rightArrowTexture"));
		Rect level7 = Player.buttons[1];
		Assert.Equal(firstLevelX, level7.x, 2);
		Assert.Equal(1, Game.Drawn("star0Texture"));

		Game.Click(99, 600);
		Player.Frames(30);
		Assert.Equal(0, Game.Drawn("leftArrowTexture"));
		Assert.Equal(firstLevelX, Player.buttons[1].x, 2);

		Game.Click(1821, 600);
		Player.Frames(30);
		Game.Click(level7.center.x, level7.center.y);
		Player.Frames(10);
		Assert.Equal(6, Settings.GetActiveLevel());
		Assert.Equal(3, Application.loadedLevel);

		Player.Load(2);
		Player.Frames(2);
		// After reopening with active level 6, a left click lands on the same first-page layout.
		Game.Click(99, 600);
		Player.Frames(30);
		Assert.Equal(firstLevelX, Player.buttons[1].x, 2);
	}

	[Fact]
	public void ProgressIsResetOnTheFirstRunAndLoadedLater()
	{
		Game.Start();
		UserSettings.SaveLevelResult(3, 20);
		PlayerPrefsX.SetIntArray("s4op", new[] { 2, 1, 0, -1 });
		PlayerPrefsX.SetFloatArray("gtieD", new[] { 41.5f, 60.25f, 0, 0 });
		PlayerPrefs.SetInt("V_nr", 0);
		UserSettings.NEW_VERSION = false;

		// Without clearing prefs, stars 2, 1, 0 and 60.25 s for level 1 are read back; the total
		// is 2 + 1 + 0 = 3, the -1 left out. V_nr 0 sets NEW_VERSION and stores 1.
		Game.Start(false);

		Assert.Contains("FIRST_RUN False", Game.Output);
		Assert.Equal(new[] { 2, 1, 0 }, new[] { 0, 1, 2 }.Select(UserSettings.GetLevelStar));
		Assert.Equal(60.25f, UserSettings.GetLevelTime(1));
		Assert.Equal(3, UserSettings.GetAlllStar());
		Assert.True(UserSettings.NEW_VERSION);
		Assert.Equal(1, PlayerPrefs.GetInt("V_nr", 0));

		// A fresh start wipes progress again; the camera type defaults to 3.
		Game.Start();
		Assert.Equal(-1, UserSettings.GetLevelStar(1));
		Assert.Equal(0, UserSettings.GetLevelTime(0));
		Assert.Equal(3, UserSettings.GetCamType());
		UserSettings.SetCamType(1);
		Assert.Equal(1, UserSettings.GetCamType());
	}

	[Fact]
	public void SavedResultsKeepTheBestAndUnlockTheNextLevelOnlyWithAStarUpToLevelSixteen()
	{
		Game.Start();
		Settings.SetActiveLevel(0);
		UserSettings.SaveLevelResult(2, 50);
		// Stars and time each keep their best: after 2 stars in 50 s, 1 star in 60 s changes
		// nothing.
		UserSettings.SaveLevelResult(1, 60);
		Assert.Equal(2, UserSettings.GetLevelStar(0));
		Assert.Equal(50, UserSettings.GetLevelTime(0));
		UserSettings.SaveLevelResult(3, 45);
		Assert.Equal(3, UserSettings.GetLevelStar(0));
		Assert.Equal(45, UserSettings.GetLevelTime(0));
		Assert.Equal(0, UserSettings.GetLevelStar(1));

		Settings.SetActiveLevel(4);
		// No stars at level 4 keep level 5 locked; past level 15 nothing unlocks.
		UserSettings.SaveLevelResult(0, 300);
		Assert.Equal(-1, UserSettings.GetLevelStar(5));

		Settings.SetActiveLevel(15);
		UserSettings.SaveLevelResult(3, 10);
		Assert.Equal(-1, UserSettings.GetLevelStar(16));
		Assert.StartsWith("3,0,-1,", PlayerPrefs.GetString("s4op", ""));
	}
}
