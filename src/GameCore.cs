using UnityEngine;

public class GameCore {
	public const int LEVELS_COUNT = 16;
	
	/// <summary>
	/// Seconds for stars 1, 2 and 3 of each level; star 1 is the slowest.
	/// </summary>
	private static int[,] STAR_TIMES = new int[,] {
		{60, 45, 30}, {70, 50, 35}, {75, 55, 40}, {80, 60, 45},
		{90, 65, 50}, {95, 70, 55}, {100, 75, 60}, {110, 80, 65},
		{115, 85, 70}, {120, 90, 75}, {130, 95, 80}, {135, 100, 85},
		{140, 105, 90}, {150, 110, 95}, {160, 120, 100}, {180, 135, 110}
	};
	
	public static int GetLevelStarTime(int star)
	{
		return STAR_TIMES[Settings.GetActiveLevel(), star - 1];
	}
	
	/// <summary>
	/// One star for each star time the time meets.
	/// </summary>
	public static int GetUserStars(float time)
	{
		int stars = 0;
		for (int star = 1; star <= 3; star++)
		{
			if (time <= GetLevelStarTime(star))
				stars++;
		}
		return stars;
	}
	
	/// <summary>
	/// False only when a stored best time (0 is none) is beaten, which is when the end screen shows
	/// the new record.
	/// </summary>
	public static bool CheckUserBestTime(float time)
	{
		float bestTime = UserSettings.GetLevelTime(Settings.GetActiveLevel());
		return bestTime == 0 || time >= bestTime;
	}
	
	public static void LoadLevel(int levelId)
	{
		Settings.SetActiveLevel(levelId);
		Application.LoadLevel(3);
	}
	
	/// <summary>
	/// The next level if there is one and it is unlocked, else the level menu.
	/// </summary>
	public static void LoadNextLevel()
	{
		int next = Settings.GetActiveLevel() + 1;
		if (next < LEVELS_COUNT && UserSettings.GetLevelStar(next) > -1)
			LoadLevel(next);
		else
			Application.LoadLevel(2);
	}
}
