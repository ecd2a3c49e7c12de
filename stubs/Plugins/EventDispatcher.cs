// Stand-in of the plug-in's EventDispatcher base: listeners added by event name are called on dispatch.
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventDispatcher : MonoBehaviour
{
	private readonly Dictionary<string, List<Action<object>>> listeners = new Dictionary<string, List<Action<object>>>();

	public void addEventListener(string eventName, Action<object> listener)
	{
		if (!listeners.ContainsKey(eventName))
			listeners[eventName] = new List<Action<object>>();
		listeners[eventName].Add(listener);
	}

	public void dispatch(string eventName, object data)
	{
		if (listeners.ContainsKey(eventName))
			foreach (Action<object> listener in listeners[eventName].ToArray())
				listener(data);
	}
}
