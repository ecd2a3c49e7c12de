/*
 * Plays level 0 through pause, failure and completion, the buttons of each screen, star and
 * best-time rules, and scene pieces such as the car start, radar, ambulance light, lamp and wagon.
 * Hits and triggers go through Game, and results are read from drawn textures, printed sound and
 * save lines, saved progress and Application.loadedLevel.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Counts non-overlapping occurrences: "a,b,a" splits on "a" into three pieces, so two.
	/// </summary>
	static int Count(string text, string part) { return text.Split(part).Length - 1; }

	[Fact]
	public void MenuButtonPausesAndResumesAndTheQualityIconCycles()
	{
		Game.Level(0);
		QualityCore.QUALITY_TYPE = 0;
		// The click pauses the level; at time scale 0 frames skip FixedUpdate.
		Game.Click(100, 100);
		Assert.True(LevelCore.PAUSE);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Game.Drawn("captionPauseTexture"));
		Assert.Contains("[sound] pause engine_idle_2", Game.Output);

		Game.Click(1187, 106);
		// One more frame so the GUI pass draws the icon for the new setting; three clicks in all
		// bring the quality back to 0 and icon 1.
		Player.Frame();
		Assert.Equal(1, Game.Drawn("iconTexture2"));
		Game.Click(1187, 106);
		Game.Click(1187, 106);
		Player.Frame();
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.Equal(1, Game.Drawn("iconTexture1"));

		Game.Click(100, 100);
		Assert.False(LevelCore.PAUSE);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Game.Drawn("captionPauseTexture"));
		Assert.Equal(401, GlobalSettings.GAME_ID);
		Assert.Contains("[sound] play police", Game.Output);
	}

	[Theory]
	[InlineData(819, 2)]
	[InlineData(1101, 3)]
	public void PauseScreenOpensTheLevelsOrRestarts(float x, int scene)
	{
		Game.Level(0);
		Game.Click(100, 100);
		// On the pause screen at y 750, x 819 opens the level menu (scene 2) and x 1101 restarts
		// (scene 3); both restore time scale 1 and show an interstitial.
		Game.Click(x, 750);
		Player.Frame();
		Assert.Equal(scene, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("[ad] interstitial", Game.Output);
	}

	[Theory]
	[InlineData("Pedestrian", "Car", 1, "iconTexture2")]
	[InlineData("Traffic", "Car", 2, "iconTexture3")]
	[InlineData("TopTruck", "Rock", 0, "iconTexture1")]
	[InlineData("Wagon", "Rock", 0, "iconTexture1")]
	public void ObstaclesFailTheLevelWithTheirIcon(string obstacle, string by, int failType, string icon)
	{
		Game.Level(0);
		// The hitter is made by name if missing, so only its name matters; each pair sets its own
		// fail type and icon.
		Game.Hit(obstacle, by);
		Player.Frame();

		Assert.Equal(failType, LevelCore.FAIL_TYPE);
		Assert.True(LevelCore.IsScreenDisplay());
		Assert.Equal(1, Game.Drawn("captionFailedTexture"));
		Assert.Equal(1, Game.Drawn(icon));
		Assert.Contains("[sound] play crash1", Game.Output);
		Assert.True(Game.Find<LevelClock>().pause);
	}

	[Fact]
	public void ObstaclesLetAllowedThingsByAndTheWagonFailsOnATrigger()
	{
		Game.Level(0);
		Game.Hit("Pedestrian", "Bus");
		Game.Hit("Traffic", "Bus");
		Game.Hit("TopTruck", "Barrel");
		Game.Hit("Wagon", "Hay-bale");
		// Bus, barrel, hay bale and a checkpoint trigger are let through, so no screen shows.
		Game.Enter("Wagon", "CheckPoint");
		Player.Frame();
		Assert.False(LevelCore.IsScreenDisplay());

		Game.Enter("Wagon", "Rock");
		// With fail type 7 set before the screen draws, iconTexture1 is drawn.
		LevelCore.FAIL_TYPE = 7;
		Player.Frame();
		Assert.Equal(1, Game.Drawn("captionFailedTexture"));
		Assert.Equal(1, Game.Drawn("iconTexture1"));
	}

	[Theory]
	[InlineData(819, 2)]
	[InlineData(1101, 3)]
	public void FailedScreenOpensTheLevelsOrRestarts(float x, int scene)
	{
		Game.Level(0);
		Game.Hit("Pedestrian", "Car");
		Game.Click(x, 750);
		Player.Frame();
		Assert.Equal(scene, Application.loadedLevel);
		// Restarting leaves a hidden failed screen in the new scene; opening the levels does not.
		Assert.Equal(scene == 3, Game.Find<HUD_Failed>() != null && !Game.Find<HUD_Failed>().visible);
	}

	[Fact]
	public void PauseFailureAndCompletionHappenOnceALevel()
	{
		Game.Level(0);
		// After a failure, a second one plays no second crash sound, and pause and completion do
		// not take effect.
		LevelCore.ShowFailedLevel(Vector3.zero);
		LevelCore.ShowFailedLevel(Vector3.zero);
		LevelCore.ShowPause();
		LevelCore.ShowEndLevel();
		Assert.Equal(1, Count(Game.Output, "play crash1"));
		Assert.False(LevelCore.PAUSE);
		Assert.DoesNotContain("SaveLevelResult", Game.Output);

		// Game.Level starts a new output, so the counts below cover only this run, where
		// completion comes first.
		Game.Level(0);
		LevelCore.ShowEndLevel();
		LevelCore.ShowEndLevel();
		LevelCore.ShowFailedLevel(Vector3.zero);
		LevelCore.ShowPause();
		Assert.Equal(1, Count(Game.Output, "SaveLevelResult"));
		Assert.DoesNotContain("play crash1", Game.Output);
		Assert.False(LevelCore.PAUSE);
	}

	[Fact]
	public void WaypointsCompleteTheLevelWithStarsBestTimeAndTheNextLevel()
	{
		Game.Start();
		Game.Level(0);
		Player.Frames(100);
		// A trigger from Cube does nothing; the car's queues Waypoint1 for destruction, done at
		// the frame's end.
		Game.Enter("Waypoint1", "Cube");
		Game.Enter("Waypoint1", "Car");
		Player.Frame();
		Assert.Null(GameObject.Find("Waypoint1"));
		Assert.False(LevelCore.IsScreenDisplay());
		Game.Enter("Waypoint2", "Car");
		// About two seconds in, under 30, so three stars; level 1 is unlocked with 0 stars, seen
		// in "3,0,-1,".
		Player.Frames(150);

		Assert.Equal(3, Game.Drawn("starFullTexture"));
		Assert.Equal(0, Game.Drawn("badgeBestTexture"));
		Assert.Equal(3, UserSettings.GetLevelStar(0));
		Assert.Equal(0, UserSettings.GetLevelStar(1));
		Assert.StartsWith("3,0,-1,", PlayerPrefs.GetString("s4op", ""));
		Assert.Contains("[GooglePlay] end level achievement +3", Game.Output);

		Game.Click(1240, 750);
		Player.Frames(2);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, Settings.GetActiveLevel());

		Game.Level(0);
		// Both waypoints right after loading take under a second, beating the saved time, so the
		// best badge and new record sound appear.
		Game.Enter("Waypoint1", "Car");
		Game.Enter("Waypoint2", "Car");
		Player.Frames(160);
		Assert.Equal(1, Game.Drawn("badgeBestTexture"));
		Assert.Equal(1, Game.Drawn("bestTexture"));
		Assert.Contains("[sound] play new_rec", Game.Output);
		Assert.True(UserSettings.GetLevelTime(0) < 1);
	}

	[Theory]
	[InlineData(680, 2)]
	[InlineData(960, 3)]
	public void LevelCompleteScreenOpensTheLevelsOrRestarts(float x, int scene)
	{
		Game.Level(0);
		LevelCore.ShowEndLevel();
		// x 680 opens the level menu and 960 restarts; neither changes the active level.
		Game.Click(x, 750);
		Player.Frame();
		Assert.Equal(scene, Application.loadedLevel);
		Assert.Equal(0, Settings.GetActiveLevel());
	}

	[Fact]
	public void StarsBestTimeAndNextLevelFollowTheLevelRules()
	{
		Game.Start();
		Settings.SetActiveLevel(0);
		Assert.Equal(new[] { 60, 45, 30 }, new[] { GameCore.GetLevelStarTime(1), GameCore.GetLevelStarTime(2), GameCore.GetLevelStarTime(3) });
		// Star times are inclusive limits: 30 s still gets three stars, 30.5 s two, 60 s one and
		// 61 s none.
		Assert.Equal(3, GameCore.GetUserStars(30));
		Assert.Equal(2, GameCore.GetUserStars(30.5f));
		Assert.Equal(1, GameCore.GetUserStars(60));
		Assert.Equal(0, GameCore.GetUserStars(61));

		Assert.True(GameCore.CheckUserBestTime(50));
		UserSettings.SaveLevelResult(1, 50);
		Assert.False(GameCore.CheckUserBestTime(49));
		Assert.True(GameCore.CheckUserBestTime(50));

		GameCore.LoadNextLevel();
		Player.Frame();
		// From level 0 the next level opens in scene 3; from level 1, and from level 15, the last,
		// the call opens the level menu.
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, Settings.GetActiveLevel());

		GameCore.LoadNextLevel();
		Player.Frame();
		Assert.Equal(2, Application.loadedLevel);

		Settings.SetActiveLevel(15);
		GameCore.LoadNextLevel();
		Player.Frame();
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void ScenePiecesPlaceTheCarSwitchTheRadarFlashAndFall()
	{
		Game.Level(0);
		GameObject car = GameObject.Find("Car");
		// The car starts at (10, 1, 20) facing 90 degrees, and the radar is on.
		Assert.Equal(new Vector3(10, 1, 20), car.transform.position);
		Assert.Equal(90, car.transform.eulerAngles.y);
		Assert.True(Game.Find<RadarStarter>().radar.activeSelf);

		AmbulanceFlash flash = Game.Find<AmbulanceFlash>();
		// The red light stays on for 22 frames and the white takes over at the 23rd.
		Player.Frames(22);
		Assert.True(flash.redColor.activeSelf && !flash.whiteColor.activeSelf);
		Player.Frame();
		Assert.False(flash.redColor.activeSelf);
		Assert.True(flash.whiteColor.activeSelf);

		Game.Hit("Lamp", "Tree");
		// A tree does not knock the lamp over; the car does, and a second hit from CarLeft adds no
		// second Rigidbody or crash sound.
		Assert.Null(GameObject.Find("Lamp").rigidbody);
		Game.Hit("Lamp", "Car");
		Game.Hit("Lamp", "CarLeft");
		Assert.Single(GameObject.Find("Lamp").GetComponents<Rigidbody>());
		Assert.Equal(1, Count(Game.Output, "play crash1"));

		Wagon wagon = Game.Find<Wagon>();
		wagon.rigidbody.velocity = new Vector3(1, 0, 2);
		// Pause makes the wagon kinematic and stops it; Resume gives back the velocity it had.
		wagon.Pause();
		Assert.True(wagon.rigidbody.isKinematic);
		Assert.Equal(Vector3.zero, wagon.rigidbody.velocity);
		wagon.Resume();
		Assert.Equal(new Vector3(1, 0, 2), wagon.rigidbody.velocity);
	}
}
