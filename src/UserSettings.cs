/*
 * Keeps per-level progress in two static arrays, stars and best times, and persists them through
 * PlayerPrefsX under fixed keys. CheckFirstRun must run before the arrays are read: on a first run
 * it writes defaults, otherwise it loads the saved arrays. SaveLevelResult updates the entry for
 * Settings.GetActiveLevel and writes everything back.
 */
using UnityEngine;

public class UserSettings
{
	public static bool FIRST_RUN = true;
	public static bool NEW_VERSION = false;
	public static bool GOOGLE_PLAY = false;

	private const string STARS_NAME = "s4op";
	private const string TIME_NAME = "gtieD";
	private const string GOOGLE_PLAY_NAME = "GOOGLE_PLAY";
	private const string CAM_NAME = "CAM";

	private const string VERSION_NAME = "V_nr";
	private static int version = 1;

	/// <summary>
	/// One entry per level: -1 means locked, 0 unlocked with no stars yet, above 0 the best star
	/// count; only level 0 starts unlocked.
	/// </summary>
	protected static int[] levelStars = new int[] { 0, -1, -1, -1, -1, -1, -1 ,-1 ,-1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1, -1, -1, -1, -1, -1, -1};
	protected static float[] levelTime = new float[36];

	public static int GetLevelStar(int id)
	{
		return levelStars[id];
	}

	public static int GetAlllStar()
	{
		int length = levelStars.Length;
		int totalStars = 0;
		for(int i = 0; i < length; i++)
		{
			// Skipping negatives keeps locked levels, at -1 each, from lowering the total.
			if(levelStars[i] > 0) totalStars += levelStars[i];
		}

		return totalStars;
	}

	public static float GetLevelTime(int id)
	{
		return levelTime[id];
	}

	public static void SaveLevelResult(int stars, float time)
	{
		Debug.Log ("SaveLevelResult " + time);
		if(stars > levelStars[Settings.GetActiveLevel()]) levelStars[Settings.GetActiveLevel()] = stars;
		// A stored time of 0 means none yet, so the first result is always kept; after that only a
		// faster one replaces it, for example 12.5 then 10.0 keeps 10.0.
		if(time < levelTime[Settings.GetActiveLevel()] || levelTime[Settings.GetActiveLevel()] == 0) levelTime[Settings.GetActiveLevel()] = time;
		if(stars > 0) UnlockNextLevel();
		Save();
	}

	private static void UnlockNextLevel()
	{
		if(Settings.GetActiveLevel() + 1 >= GameCore.LEVELS_COUNT)
			return;
		// Only a locked next level is opened, so a star count already earned there is never reset
		// to 0.
		if(GetLevelStar(Settings.GetActiveLevel() + 1) == -1) levelStars[Settings.GetActiveLevel() + 1] = 0;
	}

	//LOADING SAVING METHODS
	public static void CheckFirstRun()
	{

		Debug.Log ("levelStars " + levelStars);

		FIRST_RUN = PlayerPrefsX.GetBool("FIRST_RUN" , true);

		if(version > PlayerPrefs.GetInt(VERSION_NAME, 1))
		{
			NEW_VERSION = true;
			PlayerPrefs.SetInt(VERSION_NAME, version);
			Debug.Log("NEW_VERSION: " + version);
		}

		if(FIRST_RUN)
		{
			PlayerPrefsX.SetBool("FIRST_RUN", false);
			Reset();
		}
		else
		{
			Load();
		}

		LoadGOOGLE_PLAY();

		Debug.Log ("FIRST_RUN " + FIRST_RUN);
		Debug.Log ("GOOGLE_PLAY " + GOOGLE_PLAY);
    }

	public static void Load()
	{
		// The loaded arrays replace the defaults wholesale, so their length is whatever was saved.
		levelStars = PlayerPrefsX.GetIntArray(STARS_NAME);
		levelTime = PlayerPrefsX.GetFloatArray(TIME_NAME);
	}

	public static void LoadGOOGLE_PLAY()
	{
		GOOGLE_PLAY = PlayerPrefsX.GetBool(GOOGLE_PLAY_NAME, false);
	}
	
	public static void Save()
	{
		PlayerPrefsX.SetIntArray(STARS_NAME, levelStars);
		PlayerPrefsX.SetFloatArray(TIME_NAME, levelTime);
		PlayerPrefsX.SetBool(GOOGLE_PLAY_NAME, GOOGLE_PLAY);
	}
	
	public static void Reset()
	{

		levelStars = new int[] { 0, -1, -1, -1, -1, -1, -1 ,-1 ,-1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1 , -1, -1, -1, -1, -1, -1, -1};
		levelTime = new float[36];
		Save();
	}


	public static int GetCamType()
	{
		return PlayerPrefs.GetInt(CAM_NAME, 3);
	}

	public static void SetCamType(int camType)
	{
		PlayerPrefs.SetInt(CAM_NAME, camType);
	}
}
