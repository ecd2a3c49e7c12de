// The host, the start: lays out the scenes, loads scene 0, then runs frames and feeds the input typed on
// standard input, one command a line (see README). X Y are pixels from the top-left, as GUI rects; each
// input command runs one frame.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Scenes.Install();
Player.Load(0);
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (a.Length == 0)
		continue;
	Console.WriteLine("> " + line);
	Func<int, float> number = i => float.Parse(a[i], CultureInfo.InvariantCulture);
	Func<int, GameObject> named = i => GameObject.Find(a[i]) ?? new GameObject(a[i]);
	switch (a[0])
	{
		case "frames": Player.Frames(int.Parse(a[1])); break;
		case "click": Player.Click(number(1), number(2)); Player.Frame(); break;
		case "press": Player.Press(number(1), number(2)); Player.Frame(); break;
		case "move": Player.Move(number(1), number(2)); Player.Frame(); break;
		case "release": Player.Release(); Player.Frame(); break;
		case "touch": Player.Touch(int.Parse(a[1]), Enum.Parse<TouchPhase>(a[2], true), number(3), number(4)); Player.Frame(); break;
		case "platform": Application.platform = a[1] == "android" ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer; break;
		case "key": Player.Key(a[1]); Player.Frame(); break;
		case "tilt": Player.Tilt(number(1)); Player.Frame(); break;
		case "hit": Player.Collide(named(1), named(2)); Player.Frame(); break;
		case "enter": Player.Trigger(named(1), named(2)); Player.Frame(); break;
		case "load": Player.Load(int.Parse(a[1])); break;
		case "screen":
			foreach (Player.Draw draw in Player.draws)
				Console.WriteLine(draw);
			foreach (Rect button in Player.buttons)
				Console.WriteLine("button " + button);
			break;
		case "objects":
			foreach (GameObject go in Player.sceneObjects)
				Console.WriteLine(go.name + (go.activeSelf ? "" : " (inactive)") + " at " + go.transform.position + " angles " + go.transform.eulerAngles
					+ ": " + string.Join(", ", go.GetComponents<Component>().Skip(1).Select(c => c.GetType().Name)));
			break;
		default: Console.WriteLine("unknown command " + a[0]); break;
	}
}
