// Stand-in of Unity: input, screen, time, application, device and logging members the scripts use; the host sets input through Player.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static readonly HashSet<string> keysDown = new HashSet<string>();
		internal static bool mouseDown, mouseUp;

		public static Vector3 mousePosition { get; internal set; }
		public static Vector3 acceleration { get; internal set; }
		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index) { return touches[index]; }

		public static bool GetKeyDown(string name) { return keysDown.Contains(name); }

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
	}

	// Position in pixels from the bottom-left, as in Unity.
	public struct Touch
	{
		public int fingerId { get; internal set; }
		public TouchPhase phase { get; internal set; }
		public Vector2 position { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public static class Screen
	{
		public static int width { get; private set; } = 1920;
		public static int height { get; private set; } = 1200;
		public static int sleepTimeout { get; set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;

		// Each frame is a fixed 0.02 s of scaled time.
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Set by the host; a PC player unless it says Android.
		public static RuntimePlatform platform { get; set; }

		// At the end of the frame.
		public static void LoadLevel(int index) { Player.pendingLevel = index; }

		// The device's store is not here: the URL is printed.
		public static void OpenURL(string url) { Console.WriteLine("[url] " + url); }
	}

	public enum AndroidActivityIndicatorStyle { Small }

	// The device's activity indicator is not here: these do nothing.
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }

		public static void StartActivityIndicator() { }
	}

	public static class QualitySettings
	{
		static int level;

		public static int GetQualityLevel() { return level; }

		public static void SetQualityLevel(int index)
		{
			level = index;
			Console.WriteLine("[quality] " + index);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
