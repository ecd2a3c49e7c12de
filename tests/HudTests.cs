/*
 * Checks the HUD of level 0 by stepping frames and feeding mouse, touch, key and tilt input, then
 * reading wheel angles, the gear, bar widths, drawn textures and characters from the digit sheet.
 * Each frame adds 0.02 s of scaled time, which the clock expectations count on.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
	[Fact]
	public void ClockCountsUpDrawsItsDigitsAndTakesExtraTime()
	{
		Game.Level(0);
		// 50 frames of 0.02 s are one second, so the clock shows 00:01; 60 extra seconds make it
		// 01:01.
		Player.Frames(50);
		Assert.Equal("00:01", Game.Text());

		LevelClock.AddExtraTime(60);
		Player.Frame();
		Assert.Equal("01:01", Game.Text());
	}

	[Fact]
	public void TimeTrialClockCountsDownFromThirty()
	{
		Game.Level(0);
		GameSettings.TIME_TRIAL = true;
		Player.Load(3);
		Player.Frames(2);
		// Counting down from 30, part of a second gone already shows 00:29; 100 more frames take 2
		// s, giving 00:27.
		Assert.Equal("00:29", Game.Text());
		Player.Frames(100);
		Assert.Equal("00:27", Game.Text());
	}

	[Fact]
	public void WheelIsDraggedByMouseTurnsTheCarWheelAndSpringsBack()
	{
		Game.Level(0);
		// The press at (138, 950) and the move to (250, 1062) are both 112 pixels from (138,
		// 1062), a quarter turn clockwise: wheel angle -90, drawn rotated 90.
		Player.Press(138, 950);
		Player.Frame();
		Player.Move(250, 1062);
		Player.Frame();

		Assert.Equal(-90, HUD_SteerWheel.INSTANCE.wheelAngle, 3);
		Assert.Contains(Game.Draws("wheelTexture"), d => d.angle == 90);
		Assert.Equal(0.216f, HUD_SteerWheel.GetAngle(), 3);
		Player.Frame();
		Assert.Equal(38.88f, Game.Find<CarSteeringWheel>().transform.localEulerAngles.y, 2);

		Player.Release();
		// Released, the wheel comes back 76 degrees in 20 frames, 3.8 a frame; four more frames
		// end at exactly 0, not past it.
		Player.Frames(20);
		Assert.Equal(-14, HUD_SteerWheel.INSTANCE.wheelAngle, 3);
		Player.Frames(4);
		Assert.Equal(0, HUD_SteerWheel.INSTANCE.wheelAngle);
	}

	[Fact]
	public void WheelFollowsATouchAndStopsAtItsMaximum()
	{
		Game.Level(0);
		Application.platform = RuntimePlatform.Android;
		Game.Touch(3, TouchPhase.Began, 138, 950);
		Game.Touch(3, TouchPhase.Moved, 250, 1062);
		Assert.Equal(-90, HUD_SteerWheel.INSTANCE.wheelAngle, 3);
		// Round the wheel clockwise, past its maximum.
		float[,] path = { { 139, 1174 }, { 137, 1174 }, { 26, 1062 }, { 137, 950 }, { 139, 950 }, { 250, 1062 }, { 139, 1174 } };
		for (int i = 0; i < path.GetLength(0); i++)
			Game.Touch(3, TouchPhase.Moved, path[i, 0], path[i, 1]);
		Assert.Equal(-500, HUD_SteerWheel.INSTANCE.wheelAngle);
		Assert.Contains(Game.Draws("wheelTexture"), d => d.angle == 140);

		Game.Touch(3, TouchPhase.Ended, 139, 1174);
		Player.Frames(10);
		// After the touch ends, ten frames bring it 44 degrees back toward zero.
		Assert.Equal(-456, HUD_SteerWheel.INSTANCE.wheelAngle, 3);
	}

	[Fact]
	public void ButtonSteeringTurnsWhileATouchHoldsAndTiltSteeringFollowsTheDevice()
	{
		Game.Level(0);
		GameSettings.STEERING_TYPE = 1;
		Game.Touch(0, TouchPhase.Began, 100, 1000);
		// With button steering, a touch at x 100 gives 5.6 in one frame and one at x 600 gives
		// -5.6; ending the touch returns the angle to 0.
		Assert.Equal(5.6f, HUD_SteerWheel.INSTANCE.wheelAngle, 3);
		Assert.Equal(2, Game.Drawn("backTexture"));

		Game.Touch(0, TouchPhase.Ended, 600, 1000);
		Assert.Equal(0, HUD_SteerWheel.INSTANCE.wheelAngle, 3);
		Game.Touch(1, TouchPhase.Began, 600, 1000);
		Assert.Equal(-5.6f, HUD_SteerWheel.INSTANCE.wheelAngle, 3);

		GameSettings.STEERING_TYPE = 2;
		Player.Tilt(0.5f);
		Player.Frame();
		// A tilt of 0.5 gives -108 degrees; tilt is set back to 0 after, since Game's reset does
		// not touch input.
		Assert.Equal(-108, HUD_SteerWheel.INSTANCE.wheelAngle, 3);
		Player.Tilt(0);
	}

	[Fact]
	public void GearboxFlipsTheGearBySpaceClickOrTouchWithASound()
	{
		Game.Level(0);
		Player.Key("space");
		Player.Frame();
		Assert.Equal(-1, Car.GEAR_ID);
		Assert.Equal(1, Game.Drawn("knob2Texture"));
		Assert.Contains("[sound] play gear", Game.Output);

		Game.Click(1838, 475);
		Assert.Equal(1, Car.GEAR_ID);

		Application.platform = RuntimePlatform.Android;
		Game.Touch(0, TouchPhase.Began, 1838, 475);
		// Each touch is its own frame; the second finger, arriving while the first is held, leaves
		// the gear at -1.
		Game.Touch(1, TouchPhase.Began, 1838, 475);
		Assert.Equal(-1, Car.GEAR_ID);
		Assert.Equal(1, Game.Drawn("knob2Texture"));
	}

	[Fact]
	public void BarsShowAndHideAndHeartsFollowTheLives()
	{
		Game.Level(0);
		Assert.Equal(3, Game.Drawn("heart@2x"));
		Assert.Equal(1, Game.Drawn("textureBack"));

		HUD_HealthBar.Hide();
		// Show after Hide leaves textureBack undrawn; Active brings the health bar back.
		HUD_HealthBar.Show();
		Player.Frame();
		Assert.Equal(0, Game.Drawn("textureBack"));
		HUD_HealthBar.Active();
		LevelCore.HEALTH = 0.5f;
		Player.Frame();
		// Health 0.5 gives a bar 252 wide and a checkpoint value of 0.25 gives 126, both shares of
		// 504.
		Assert.Contains(Game.Draws("textureBar"), d => d.rect.width == 252);

		HUD_HealthBar.Hide();
		HUD_CheckPointBar.Show();
		HUD_CheckPointBar.SetValue(0.25f);
		Player.Frame();
		Assert.Contains(Game.Draws("textureBar"), d => d.rect.width == 126);
		HUD_CheckPointBar.Hide();
		Player.Frame();
		Assert.Equal(0, Game.Drawn("textureBar"));
	}

	[Fact]
	public void DockAndDumpOpenAndCloseTheTopUnlessAScreenShows()
	{
		Game.Level(0);
		Transform top = GameObject.Find("TopTruck").transform;
		// The first click opens the top to 315 degrees and the second closes it; with the pause
		// screen up, a touch there changes nothing and the back texture is not drawn.
		Game.Click(1850, 1130);
		Assert.Equal(315, top.eulerAngles.x);
		Game.Click(1850, 1130);
		Assert.Equal(0, top.eulerAngles.x);

		Game.Find<HUD_Dock>().visible = false;
		Game.Find<HUD_Dump>().visible = true;
		Application.platform = RuntimePlatform.Android;
		Game.Touch(0, TouchPhase.Began, 1850, 1130);
		Assert.Equal(315, top.eulerAngles.x);
		Assert.Equal(1, Game.Drawn("backTexture"));

		LevelCore.ShowPause();
		Game.Touch(1, TouchPhase.Began, 1850, 1130);
		Assert.Equal(315, top.eulerAngles.x);
		Assert.Equal(0, Game.Drawn("backTexture"));
	}

	[Fact]
	public void DigitLabelsDrawNumbersTimesAndStars()
	{
		// No level is loaded; each helper clears the draws and reads back only its own call.
		// 3725.4 s is 1 h 2 min 5 s; 65.37 s is 1 min 5.37 s.
		Label label = new GameObject("label").AddComponent<Label>();
		Assert.Equal("407", label.Number("407"));
		Assert.Equal("01:02:05", label.Time(3725.4f, true, false));
		Assert.Equal("01:05.37", label.Time(65.37f, false, true));
		Assert.Equal("12.050s", label.LevelTime(12.05f));
		Assert.Equal("12.000s", label.LevelTime(12));
		Assert.Equal("12.500s", label.LevelTime(12.5f));
		Assert.Equal("^5", label.CarStars("5"));
		// With x 500, the first star character starts at 411.
		Assert.Equal(500 - 51 - 38, Player.draws[0].rect.x);
	}
}
