// Stand-in of the iTween tween plug-in: ValueTo animates a float from "from" to "to" over "time" after "delay",
// sending "onupdate" with each value and "oncomplete" at the end, then removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { spring }

	private Hashtable args;
	private float elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		target.AddComponent<iTween>().args = args;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Get("delay", 0);
		float time = Get("time", 1);
		if (elapsed < delay)
			return;

		float t = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		// Spring overshoots 1 for a moment and settles on it; anything else is linear.
		float eased = Equals(args["easeType"], EaseType.spring) ? 1 - (float)(Math.Pow(1 - t, 3) * Math.Cos(3 * Math.PI * t)) : t;
		float from = Get("from", 0);
		gameObject.SendMessage((string)args["onupdate"], from + (Get("to", 1) - from) * eased);

		if (t >= 1)
		{
			if (args["oncomplete"] != null)
				gameObject.SendMessage((string)args["oncomplete"]);
			Destroy(this);
		}
	}

	private float Get(string key, float defaultValue)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : defaultValue;
	}
}
