/*
 * Tests the game's banner, sound, settings, texture loading, JSON status and singleton code by
 * driving it through Game, Player and a local BannerServer, then checking draws, recorded requests
 * and the logged output. Each test steps frames explicitly, so any result that arrives
 * asynchronously is only asserted after a Player.Frame call.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ServiceTests
{
	/// <summary>
	/// A nested type gives the singleton test its own instance slot, separate from any game class.
	/// </summary>
	public class Store : Singletone<Store> { }

	[Fact]
	public void BannersFetchTheirImageSlideInAndOpenTheMarket()
	{
		using (BannerServer server = new BannerServer())
		{
			Game.Level(0, server.url);
			Player.Frames(3);
			Game.Hit("Pedestrian", "Car");
			List<float> sideX = new List<float>();
			// Sampling x over 60 frames records the whole slide-in path, not only where it ends.
			for (int i = 0; i < 60; i++)
			{
				Player.Frame();
				sideX.Add(Game.Draws("promo").First().rect.x);
			}

			Assert.Contains(server.requests, r => r.StartsWith("/_selfb/smart/banner.php?idp=401&cid="));
			// The image is requested twice, and both the side banner and the full-width bottom
			// banner (y 900, width 1920) are drawn from it.
			Assert.Equal(2, server.requests.Count(r => r == "/_selfb/smart/images/promo.png"));
			// The side banner starts at x 1920 and ends at 1440; the minimum below 1440 shows it
			// passes its resting place before settling back.
			Assert.Equal(1920, sideX[0]);
			Assert.True(sideX.Min() < 1440);
			Assert.Equal(1440, sideX.Last());
			Assert.Contains(Game.Draws("promo"), d => d.rect.y == 900 && d.rect.width == 1920);

			// (1500, 300) lies inside the side banner, which opens the market link; (100, 1000)
			// hits the bottom banner, whose market action is logged as failed.
			Game.Click(1500, 300);
			Assert.Contains("[url] market://details?id=com.example.game", Game.Output);
			Game.Click(100, 1000);
			Assert.Contains("[GA] Advanced Bottom Go To Market: com.example.game Failed", Game.Output);
		}
	}

	/// <summary>
	/// One case answers without a '*' character; the other leaves the answer unset and points the
	/// level at a path that fails to download.
	/// </summary>
	[Theory]
	[InlineData("no star here", "")]
	[InlineData(null, "/missing")]
	public void BannerShowsNothingOnABadAnswerOrAFailedDownload(string answer, string path)
	{
		using (BannerServer server = new BannerServer())
		{
			server.answer = answer;
			Game.Level(0, server.url + path);
			Game.Hit("Pedestrian", "Car");
			Player.Frames(60);

			// Both cases still record exactly two requests but draw nothing, so the click
			// afterwards must not open any link.
			Assert.Equal(2, server.requests.Count);
			Assert.Equal(0, Game.Drawn("promo"));
			Assert.Contains("[GA] Advanced Show Banner:  Failed", Game.Output);
			Game.Click(1500, 300);
			Assert.DoesNotContain("[url]", Game.Output);
		}
	}

	[Fact]
	public void SoundHelpersPlayTheirClipsOnceSoundClassHasStarted()
	{
		Game.Start();
		Player.Load(3);
		SoundClass.PlayClick();
		SoundClass.SetEnginePitch(1);
		// Before Game.Level, no helper produces sound output.
		Assert.DoesNotContain("[sound]", Game.Output);

		Game.Level(0);
		SoundClass.StartEngine();
		SoundClass.PauseEngine();
		SoundClass.ResumeEngine();
		SoundClass.StopEngine();
		SoundClass.PlayCrash();
		SoundClass.PlayConnect();
		SoundClass.PlayGear();
		SoundClass.PlayStar(2);
		SoundClass.PlayNewRec();
		SoundClass.PlayClick();
		SoundClass.PlayLion();
		SoundClass.PlayLion1();
		SoundClass.PlayClientCrash();
		SoundClass.PlayCarDoorClose();
		SoundClass.PlayCarHorn();
		SoundClass.StartCarSiren();
		SoundClass.PauseCarSiren();
		SoundClass.StopCarSiren();
		foreach (string line in new[] { "play engine_idle_2", "pause engine_idle_2", "stop engine_start", "play crash1", "play connect", "play gear",
			"play star (pitch 1.2)", "play new_rec", "play click", "play lion ", "play lion1", "play crash2", "play carDoorClose", "play horn",
			"play police", "pause police", "stop police" })
			Assert.Contains("[sound] " + line, Game.Output);

		// The three asserted pitches fit 1.025 + 0.025 × input: 2 gives 1.075, 0.5 gives 1.0375
		// and -1 gives 1.
		SoundClass.SetEnginePitch(2);
		Assert.Equal(1.075f, SoundClass.INSTANCE.engineIdle.pitch, 4);
		SoundClass.SetEnginePitch(-1);
		Assert.Equal(1, SoundClass.INSTANCE.engineIdle.pitch);
		SoundClass.SetEnginePitch(0.5f);
		Assert.Equal(1.0375f, SoundClass.INSTANCE.engineIdle.pitch, 4);
	}

	[Fact]
	public void SettingsScaleToTheScreenAndKeepTheActiveLevel()
	{
		// Halving the 1920×1200 screen halves both scales, so 200 becomes 100 and 300 becomes 150;
		// finally restores the size for later tests.
		Screen.SetResolution(960, 600, false);
		try
		{
			Assert.Equal(0.5f, LevelSettings.getScaleX());
			Assert.Equal(100, Settings.scaleX(200));
			Assert.Equal(0.5f, Settings.getScaleY());
			Assert.Equal(150, LevelSettings.scaleY(300));
		}
		finally
		{
			Screen.SetResolution(1920, 1200, false);
		}
		// A negative level is stored as 0.
		Settings.SetActiveLevel(-1);
		Assert.Equal(0, Settings.GetActiveLevel());
		Settings.SetActiveLevel(4);
		Assert.Equal(4, Settings.GetActiveLevel());
		Assert.Equal("YOUR_ADMOB_CUBE_BUS_BANNER_ID", Settings.getBannerAdId());
		Assert.Equal("YOUR_ADMOB_CUBE_BUS_INTERSTITIAL_ID", Settings.getInterAdId());

		Screen.sleepTimeout = 0;
		GUI.skin.button.hover.background = new Texture2D(1, 1);
		Settings.init();
		Settings.hideButtons();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Null(GUI.skin.button.hover.background);
	}

	[Fact]
	public void TextureLoaderDispatchesTheLoadedTexture()
	{
		using (BannerServer server = new BannerServer())
		{
			object loaded = null;
			WWWTextureLoader loader = WWWTextureLoader.Create();
			loader.addEventListener("loaded", texture => loaded = texture);
			loader.LoadTexture(server.url + "/_selfb/smart/images/promo.png");
			Assert.Null(loaded);
			// The "loaded" event fires on the next frame, never inside LoadTexture.
			Player.Frame();

			Texture2D image = Assert.IsType<Texture2D>(loaded);
			Assert.Equal(320, image.width);
			Assert.Equal(50, image.height);

			// A sentinel value shows that a failed download dispatches nothing.
			loaded = "not dispatched";
			loader.LoadTexture(server.url + "/_selfb/smart/images/missing.png");
			Player.Frame();
			Assert.Equal("not dispatched", loaded);
		}
	}

	[Fact]
	public void TwitterStatusReadsTextAndGeoFromJson()
	{
		TwitterStatus status = new TwitterStatus(new Dictionary<string, object> { { "text", "on the road" }, { "geo", null } });
		Assert.Equal("on the road", status.text);
		// A null geo is read as an empty string, while rawJSON still writes it back as null.
		Assert.Equal("", status.geo);
		Assert.Equal("{\"text\":\"on the road\",\"geo\":null}", status.rawJSON);
	}

	[Fact]
	public void SingletoneFindsItsInstanceOrCreatesOne()
	{
		Player.Load(2);
		Store placed = new GameObject("placed").AddComponent<Store>();
		Assert.Same(placed, Store.instance);
		Assert.False(Store.IsDestroyed);

		Object.Destroy(placed.gameObject);
		// Object.Destroy takes effect only at the end of the frame, so a frame must pass before
		// IsDestroyed turns true.
		Player.Frame();
		Assert.True(Store.IsDestroyed);
		// Once the instance is gone, the next access creates a new object named after the type and
		// keeps returning it.
		Store created = Store.instance;
		Assert.NotSame(placed, created);
		Assert.Equal("Store", created.gameObject.name);
		Assert.Same(created, Store.instance);
	}
}
