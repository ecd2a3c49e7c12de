// Stand-in of the Unity player loop: what the host (the example, the tests) drives, scene loads, frames,
// input and collisions, and what the last GUI pass drew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		public class Draw
		{
			public readonly Texture texture;
			public readonly Rect rect;
			public readonly Rect? texCoords;
			public readonly float angle;

			internal Draw(Texture texture, Rect rect, Rect? texCoords)
			{
				this.texture = texture;
				this.rect = rect;
				this.texCoords = texCoords;
				angle = (float)Math.Round(Math.Atan2(GUI.matrix.m10, GUI.matrix.m00) * 180 / Math.PI, 2);
			}

			public override string ToString()
			{
				return "draw " + (texture ? texture.name : "nothing") + " " + rect + (texCoords.HasValue ? " uv " + texCoords : "") + (angle != 0 ? " rotated " + angle : "");
			}
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public float until;
		}

		// The host's layout of scene n, built when it loads.
		public static Action<int> buildScene;
		// Called after each frame.
		public static Action frameEnded;

		public static readonly List<Draw> draws = new List<Draw>();
		public static readonly List<Rect> buttons = new List<Rect>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static int pendingLevel = -1;

		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int frameCount;
		static float time;
		static Vector2 pressedAt;
		static bool click;

		public static IEnumerable<GameObject> sceneObjects { get { return objects.ToArray(); } }

		// Every object not kept by DontDestroyOnLoad goes, then the host builds the scene.
		public static void Load(int level)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.transform.parent && !go.keep) go.DestroyNow();
			Application.loadedLevel = level;
			Console.WriteLine("[scene] " + level);
			if (buildScene != null) buildScene(level);
		}

		// Pending Starts, FixedUpdate (unless time stands still), Update, coroutines, the GUI pass, then Destroy and LoadLevel.
		public static void Frame()
		{
			frameCount++;
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start", null);
			}
			if (Time.timeScale > 0) Send("FixedUpdate");
			Send("Update");
			foreach (Routine r in routines.ToArray())
			{
				if (!r.owner) routines.Remove(r);
				else if (r.frame < frameCount && time >= r.until && !Step(r)) routines.Remove(r);
			}
			draws.Clear();
			buttons.Clear();
			GUI.depth = 0;
			GUI.matrix = Matrix4x4.identity;
			Send("OnGUI");
			foreach (Object o in destroyQueue.ToArray()) if (o) o.DestroyNow();
			destroyQueue.Clear();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				Load(level);
			}
			Input.keysDown.Clear();
			Input.mouseDown = Input.mouseUp = click = false;
			Input.touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < Input.touches.Count; i++)
				Input.touches[i] = new Touch { fingerId = Input.touches[i].fingerId, phase = TouchPhase.Stationary, position = Input.touches[i].position };
			if (frameEnded != null) frameEnded();
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) Frame();
		}

		// Input from the host; x and y are pixels from the top-left, as GUI rects.
		public static void Press(float x, float y)
		{
			Move(x, y);
			Input.mouseDown = true;
			pressedAt = new Vector2(x, y);
		}

		public static void Move(float x, float y) { Input.mousePosition = new Vector3(x, Screen.height - y, 0); }

		public static void Release()
		{
			Input.mouseUp = true;
			click = true;
		}

		public static void Click(float x, float y)
		{
			Press(x, y);
			Release();
		}

		// A touch stays, stationary, until it ends or is cancelled.
		public static void Touch(int fingerId, TouchPhase phase, float x, float y)
		{
			Input.touches.RemoveAll(t => t.fingerId == fingerId);
			Input.touches.Add(new Touch { fingerId = fingerId, phase = phase, position = new Vector2(x, Screen.height - y) });
		}

		public static void Key(string name) { Input.keysDown.Add(name); }

		public static void Tilt(float x) { Input.acceleration = new Vector3(x, 0, 0); }

		// OnCollisionEnter on a from b, and OnTriggerEnter on a from b's collider.
		public static void Collide(GameObject a, GameObject b)
		{
			a.SendMessage("OnCollisionEnter", new Collision { gameObject = b, contacts = new[] { new ContactPoint { point = b.transform.position } } });
		}

		public static void Trigger(GameObject a, GameObject b)
		{
			a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>() ?? b.AddComponent<Collider>());
		}

		internal static bool TakeClick(Rect rect)
		{
			if (!click || !rect.Contains(pressedAt) || !rect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y))) return false;
			click = false;
			return true;
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps };
			if (Step(r)) routines.Add(r);
		}

		static bool Step(Routine r)
		{
			try
			{
				if (!r.steps.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Report(e);
				return false;
			}
			var wait = r.steps.Current as WaitForSeconds;
			r.frame = frameCount;
			r.until = wait != null ? time + wait.seconds : 0;
			return true;
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b && b.gameObject.activeInHierarchy) Call(b, message, null);
		}

		// The method of that name on the type or the nearest base type that declares one, private or public.
		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			if (!methods.ContainsKey(key))
			{
				MethodInfo found = null;
				for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name);
				methods[key] = found;
			}
			return methods[key];
		}

		internal static void Call(Component c, string name, object value)
		{
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null) return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		// As Unity's console: the error is printed and the frame goes on.
		static void Report(Exception e) { Console.WriteLine("[error] " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace.Split('\n')[0].Trim()); }
	}
}
