using UnityEngine;

/// <summary>
/// The level's state in the game scene: health, pause, failure and completion, the truck's top and
/// the gear.
/// </summary>
public class LevelCore : MonoBehaviour {
	public static float HEALTH = 1;
	public static bool PAUSE = false;
	public static int FAIL_TYPE = 0;
	
	private static int LIVES = 3;
	private static bool FAILED = false;
	private static bool COMPLETE = false;
	private static bool TOP_OPEN = false;
	
	void Start () {
		HEALTH = 1;
		PAUSE = false;
		FAIL_TYPE = 0;
		LIVES = 3;
		FAILED = false;
		COMPLETE = false;
		TOP_OPEN = false;
		Time.timeScale = 1;
		Car.GEAR_ID = 1;
	}
	
	public static bool IsScreenDisplay()
	{
		return PAUSE || FAILED || COMPLETE;
	}
	
	/// <summary>
	/// Pauses, or resumes when paused; ignored once the level failed or is complete.
	/// </summary>
	public static void ShowPause()
	{
		if (FAILED || COMPLETE)
			return;
		
		PAUSE = !PAUSE;
		HUD_Pause pause = (HUD_Pause)FindObjectOfType(typeof(HUD_Pause));
		if (PAUSE)
		{
			Time.timeScale = 0;
			SoundClass.PauseEngine();
			pause.Show();
		}
		else
		{
			Time.timeScale = 1;
			SoundClass.ResumeEngine();
			pause.Hide();
		}
	}
	
	/// <summary>
	/// Once a level; FAIL_TYPE is set by the caller before.
	/// </summary>
	public static void ShowFailedLevel(Vector3 point)
	{
		if (FAILED || COMPLETE)
			return;
		
		FAILED = true;
		SoundClass.PlayCrash();
		SoundClass.StopEngine();
		((LevelClock)FindObjectOfType(typeof(LevelClock))).pause = true;
		((HUD_Failed)FindObjectOfType(typeof(HUD_Failed))).Show();
	}
	
	public static void ShowEndLevel()
	{
		if (FAILED || COMPLETE)
			return;
		
		COMPLETE = true;
		SoundClass.StopEngine();
		((LevelClock)FindObjectOfType(typeof(LevelClock))).pause = true;
		((HUD_EndLevel)FindObjectOfType(typeof(HUD_EndLevel))).Show();
	}
	
	/// <summary>
	/// Tilts the truck's top up, or back down.
	/// </summary>
	public static void OpenCloseTop()
	{
		TOP_OPEN = !TOP_OPEN;
		TopTruck top = (TopTruck)FindObjectOfType(typeof(TopTruck));
		top.transform.Rotate(TOP_OPEN ? -45 : 45, 0, 0);
	}
	
	public static int getLive()
	{
		return LIVES;
	}
	
	public static void SetGear(int gear)
	{
		Car.GEAR_ID = gear;
	}
}
