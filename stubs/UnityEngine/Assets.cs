// Stand-in of Unity: textures, sounds, Resources, PlayerPrefs, WWW and WaitForSeconds; sounds are printed, prefs kept in a plain file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		// The size comes from the PNG header; anything else gives no texture.
		internal static Texture2D FromPng(string name, byte[] bytes)
		{
			if (bytes.Length < 24 || bytes[1] != 'P' || bytes[2] != 'N' || bytes[3] != 'G') return null;
			Func<int, int> bigEndian = i => bytes[i] << 24 | bytes[i + 1] << 16 | bytes[i + 2] << 8 | bytes[i + 3];
			return new Texture2D(bigEndian(16), bigEndian(20)) { name = name };
		}
	}

	public class AudioClip : Object { }

	// The speaker is a device: what plays is printed.
	public class AudioSource : Component
	{
		public bool playOnAwake = true;
		public float volume = 1;
		public bool loop;
		public AudioClip clip;
		public float pitch = 1;

		string clipName { get { return clip ? clip.name : "no clip"; } }

		public void Play() { Console.WriteLine("[sound] play " + clipName + " (pitch " + pitch.ToString(CultureInfo.InvariantCulture) + ")"); }

		public void Stop() { Console.WriteLine("[sound] stop " + clipName); }

		public void Pause() { Console.WriteLine("[sound] pause " + clipName); }
	}

	// Reads the Resources folder beside the build output: PNG files as textures, WAV files as sounds.
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".png")) return Texture2D.FromPng(Path.GetFileName(path), File.ReadAllBytes(file + ".png"));
			if (File.Exists(file + ".wav")) return new AudioClip { name = Path.GetFileName(path) };
			return null;
		}
	}

	// Kept as "key<TAB>value" lines in PlayerPrefs.txt in the working directory, written on each change.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
					values = File.Exists("PlayerPrefs.txt") ? File.ReadAllLines("PlayerPrefs.txt").Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Values.ContainsKey(key) && int.TryParse(Values[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { SetString(key, value.ToString(CultureInfo.InvariantCulture)); }

		public static string GetString(string key, string defaultValue) { return Values.ContainsKey(key) ? Values[key] : defaultValue; }

		public static void SetString(string key, string value)
		{
			Values[key] = value;
			Write();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Write();
		}

		static void Write() { File.WriteAllLines("PlayerPrefs.txt", Values.Select(p => p.Key + "\t" + p.Value)); }
	}

	// The download is a real HTTP GET, done in the constructor; a coroutine waiting on it goes on the next frame.
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly string url;

		public string error { get; private set; }
		public byte[] bytes { get; private set; }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public Texture2D texture { get { return Texture2D.FromPng(Path.GetFileNameWithoutExtension(new Uri(url).AbsolutePath), bytes); } }

		public WWW(string url)
		{
			this.url = url;
			bytes = new byte[0];
			try
			{
				using (HttpResponseMessage response = client.GetAsync(url).Result)
				{
					bytes = response.Content.ReadAsByteArrayAsync().Result;
					if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				error = e.GetBaseException().Message;
			}
		}

		// Lets go of the downloaded bytes.
		public void Dispose() { bytes = new byte[0]; }
	}

	// Counts scaled time.
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
