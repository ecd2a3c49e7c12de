/*
 * Keeps one static level timer shared by all code: it counts down from 30 seconds in time trial
 * and up from 0 otherwise, and pause halts it. Reads return seconds rounded to hundredths, or
 * truncated milliseconds.
 */
using UnityEngine;

public class LevelClock : MonoBehaviour {
	
	static float time = 0;
	public bool pause;
	// Use this for initialization
	void Start () {
		time = 0;
		if (GameSettings.TIME_TRIAL) {
			time = 30;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(pause)
			return;
		
		if (GameSettings.TIME_TRIAL) {
			time -= 1 * Time.deltaTime;
		} else {
			time += 1 * Time.deltaTime;
		}
	}
	
	public static float GetTime()
	{
		return Mathf.Round(time * 100) / 100;
	}

	public static long GetLongTime()
	{
		return (long)(time * 1000);
	}

	public static void AddExtraTime(int et)
	{
		time += et;
	}
}
