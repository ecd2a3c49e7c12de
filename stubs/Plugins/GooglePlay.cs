// Stand-in of the Google Play games service (sign-in, scores, achievements): each call prints what it would report.
using UnityEngine;

public static class GooglePlay
{
	public static void ReportScore(long score) { Debug.Log("[GooglePlay] score " + score); }

	public static void UnlockLevelAchievement() { Debug.Log("[GooglePlay] unlock level achievement"); }

	public static void IncrementEndLevelAchievement(int stars) { Debug.Log("[GooglePlay] end level achievement +" + stars); }

	public static void UnlockAllStarsAchievement() { Debug.Log("[GooglePlay] unlock all stars achievement"); }

	public static void UnlockAllDayStarsAchievement() { Debug.Log("[GooglePlay] unlock all day stars achievement"); }

	public static void UnlockAllNightStarsAchievement() { Debug.Log("[GooglePlay] unlock all night stars achievement"); }

	public static void IncrementNewRecordAchievement() { Debug.Log("[GooglePlay] new record achievement +1"); }
}
