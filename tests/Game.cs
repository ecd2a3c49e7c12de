/*
 * Runs the game for xunit tests through the Player loop. Game resets shared static settings, loads
 * a scene or level, steps frames, and turns clicks, touches, hits and triggers into one-frame
 * actions while console output is captured. Label reads back which digit-sheet characters the last
 * GUI pass drew by matching texture coordinates. BannerServer answers HTTP requests on a free
 * loopback port. Tests never run in parallel because all this state is static.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game as the example host does (its scenes, the stand-in's frames and input) and keeps what is printed.
public static class Game
{
	static StringWriter output = new StringWriter();
	static readonly string defaultBannerServer = Scenes.bannerServer;

	public static string Output { get { return output.ToString(); } }

	static void Reset(string bannerServer = null)
	{
		// Each run gets a new writer, so Output holds only what this run prints; input such as
		// tilt is not reset here.
		output = new StringWriter();
		Console.SetOut(output);
		Scenes.Install();
		Scenes.bannerServer = bannerServer ?? defaultBannerServer;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Time.timeScale = 1;
		GameSettings.STEERING_TYPE = 0;
		GameSettings.TIME_TRIAL = false;
	}

	// From scene 0 to the steering menu; fresh: with no saved progress.
	public static void Start(bool fresh = true)
	{
		Reset();
		if (fresh)
			PlayerPrefs.DeleteAll();
		Player.Load(0);
		// By the second frame scene 0 has handed over to the steering menu and it has drawn.
		Player.Frames(2);
	}

	// The game scene of a level, opened as the level menu opens it; its banners ask bannerServer if given.
	public static void Level(int id, string bannerServer = null)
	{
		Reset(bannerServer);
		GameCore.LoadLevel(id);
		Player.Frames(3);
	}

	public static void Click(float x, float y)
	{
		Player.Click(x, y);
		// A button drawn in this frame's GUI pass can take the click; the frame's end clears the
		// click and button flags, so each call is one whole click.
		Player.Frame();
	}

	public static void Touch(int finger, TouchPhase phase, float x, float y)
	{
		Player.Touch(finger, phase, x, y);
		// The frame's end makes the touch stationary, or drops it if Ended or Canceled.
		Player.Frame();
	}

	/// <summary>
	/// When no object has name b, one is made so the receiver still sees that name.
	/// </summary>
	public static void Hit(string a, string b) { Player.Collide(GameObject.Find(a), GameObject.Find(b) ?? new GameObject(b)); }

	public static void Enter(string a, string b) { Player.Trigger(GameObject.Find(a), GameObject.Find(b) ?? new GameObject(b)); }

	public static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

	public static IEnumerable<Player.Draw> Draws(string texture) { return Player.draws.Where(d => d.texture && d.texture.name == texture); }

	public static int Drawn(string texture) { return Draws(texture).Count(); }

	// The characters drawn from the digit sheet.
	public static string Text() { return Label.Read(); }
}

// Draws through HUD_Label and reads the characters back from the sheet coordinates.
public class Label : HUD_Label
{
	/// <summary>
	/// Built once, from a character's sheet rect to the character.
	/// </summary>
	static Dictionary<Rect, char> glyphs;

	public static string Read()
	{
		// Copied first because building the table clears Player.draws.
		var drawn = Player.draws.ToList();
		if (glyphs == null)
		{
			glyphs = new Dictionary<Rect, char>();
			Label label = new GameObject("glyphs").AddComponent<Label>();
			foreach (char c in "0123456789+^:.,s")
			{
				Player.draws.Clear();
				label.DrawChar(c.ToString(), 0, 0);
				// Each character makes one draw, whose texCoords become the key; a read rect
				// missing from the table throws KeyNotFoundException.
				glyphs[Player.draws[0].texCoords.Value] = c;
			}
		}
		return new string(drawn.Where(d => d.texCoords.HasValue).Select(d => glyphs[d.texCoords.Value]).ToArray());
	}

	public string Show(Action draw)
	{
		Player.draws.Clear();
		draw();
		return Read();
	}

	public string Number(string s) { return Show(() => DisplayNumber(s)); }
	public string Time(float t, bool hour, bool mili) { return Show(() => DisplayTime(t, 0, 0, 1, hour, false, mili)); }
	public string LevelTime(float t) { return Show(() => DisplayLevelTime(t, 0, 0, 1)); }
	public string CarStars(string s) { return Show(() => DisplayCarStars(s, 500, 0, 1, false, false, true)); }
}

// Serves stubs/banners (copied beside the tests) on 127.0.0.1, or another answer for banner.php.
public sealed class BannerServer : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	public readonly List<string> requests = new List<string>();
	public readonly string url;
	public string answer;

	public BannerServer()
	{
		// Port 0 lets the system pick a free port; the probe is stopped so HttpListener can take
		// it.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		listener.Prefixes.Add(url + "/");
		listener.Start();
		Task.Run(Serve);
	}

	async Task Serve()
	{
		while (true)
		{
			HttpListenerContext context;
			// Dispose closes the listener, making this throw and ending the loop.
			try { context = await listener.GetContextAsync(); }
			catch (Exception) { return; }
			// Locked because this loop runs on a pool thread while tests read requests.
			lock (requests) requests.Add(context.Request.Url.PathAndQuery);
			string file = Path.Combine(AppContext.BaseDirectory, "banners", context.Request.Url.AbsolutePath.TrimStart('/'));
			// A set answer replaces only banner.php; other paths come from the banners folder, and
			// a missing file gives 404.
			byte[] body = answer != null && file.EndsWith("banner.php") ? Encoding.UTF8.GetBytes(answer) : File.Exists(file) ? File.ReadAllBytes(file) : null;
			context.Response.StatusCode = body == null ? 404 : 200;
			if (body != null)
				await context.Response.OutputStream.WriteAsync(body);
			context.Response.Close();
		}
	}

	public void Dispose() { listener.Close(); }
}
