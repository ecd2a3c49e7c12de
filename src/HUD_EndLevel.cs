/*
 * Runs the level-complete screen, whose layout and drawing come from HUD_EndLevelSettings. Show
 * reads the three star thresholds, the saved best and the finished time, saves the result, and
 * reports score and achievements to GooglePlay. It then makes the screen visible and starts
 * coroutines that reveal the stars one at a time and bring in the best-time line and the record
 * badge. While visible, FixedUpdate recomputes the layout and steps displayTime toward levelTime
 * by a hundredth of it each tick, so the shown time counts up over about 100 fixed steps. Hide
 * clears visibility and hides the banners and Play panel that Show turned on.
 */
using UnityEngine;
using System.Collections;

public class HUD_EndLevel : HUD_EndLevelSettings {

	private float timeStep;
	
	private AdvancedSelfBanner selfBanner;
	
	void Start () {

		CalculateRects();
		
		
		levelTime *= 60f;
		timeStep = levelTime / 100;
		
		// Adds the Google Play panel at runtime by type name and sets it up with SetType's default
		// argument.
		HUD_GooglePlayGames gp = (HUD_GooglePlayGames)gameObject.AddComponent("HUD_GooglePlayGames");
		gp.SetType();
		
		selfBanner = gameObject.GetComponent<AdvancedSelfBanner>();
	}
	
	void Update () {
	}
	
	void FixedUpdate () {
	
		if (!visible) return;
		
		CalculateRects();
		
		// Example: levelTime 50 gives a step of 0.5. Float sums can pass 50 by a little, and the
		// else branch then snaps the value to exactly levelTime.
		if (displayTime < levelTime) displayTime += timeStep;
		else displayTime = levelTime;
		
	}
	
	public void Show ()
	{
		
		
		star1Time = GameCore.GetLevelStarTime(1);
		star2Time = GameCore.GetLevelStarTime(2);
		star3Time = GameCore.GetLevelStarTime(3);
		
		bestTime = UserSettings.GetLevelTime(Settings.GetActiveLevel());
		levelTime = LevelClock.GetTime();
		timeStep = levelTime / 100;
		
		isBestTime = GameCore.CheckUserBestTime(levelTime);
		userStar = GameCore.GetUserStars(levelTime);

		// The star count and time are saved before any GooglePlay reporting, so they are stored
		// even if a later call fails.
		UserSettings.SaveLevelResult(userStar, levelTime);
		

		
		//------------ google play start --------------
		GooglePlay.ReportScore(LevelClock.GetLongTime());
		
		GooglePlay.UnlockLevelAchievement();
		
		
		
		//add stars
		GooglePlay.IncrementEndLevelAchievement(GameCore.GetUserStars(levelTime));
		
		
		GooglePlay.UnlockAllStarsAchievement();
		
		GooglePlay.UnlockAllDayStarsAchievement();
		
		GooglePlay.UnlockAllNightStarsAchievement();
		//------------ google play end --------------
		
		Reset();
		CalculateRects();
		

		Advertisement.ShowBanner2();
		
		HUD_GooglePlayGames.visible = true;
		
		visible = true;
		
		// The stars appear at 0.5, 1.0 and 1.5 seconds after Show, one per star earned.
		StartCoroutine(ShowStars(userStar));
		
		
		if (!isBestTime) StartCoroutine(ShowBestTime());
		
		//new record
		if (!isBestTime)
		{
			StartCoroutine(ShowBestAnimationTime());
			GooglePlay.IncrementNewRecordAchievement();
		}
		
		
		if (selfBanner)
		{
			selfBanner.Show(true, "END");
		}
	}
	
	public void Hide ()
	{
		visible = false;
		
		if (selfBanner)
		{
			selfBanner.Hide();
		}
		
		HUD_GooglePlayGames.visible = false;
		
		Advertisement.HideBanner2();
	}
	
	IEnumerator ShowStars (int stars) {
	
		yield return new WaitForSeconds(0.5f);
		if (stars > 0)
		{
			star1 = true;
			// Each later star passes a higher argument to SoundClass.PlayStar: -0.5, then -0.25,
			// then 0.
			SoundClass.PlayStar(-0.5f);
		}
		
		yield return new WaitForSeconds(0.5f);
		if (stars > 1)
		{
			star2 = true;
			SoundClass.PlayStar(-0.25f);
		}
	
		yield return new WaitForSeconds(0.5f);
		if (stars > 2)
		{
			star3 = true;
			SoundClass.PlayStar(0.0f);
		}
	}
	
	IEnumerator ShowBestTime () {
	
		yield return new WaitForSeconds(3f);
		
		bestTimeVisible = true;
	
	}
	
	IEnumerator ShowBestAnimationTime () {
	
		yield return new WaitForSeconds(2.5f);
		
		badgeVisible = true;
		SoundClass.PlayNewRec();
		
		// iTween calls UpdateNewValue by name on this gameObject for 0.25 s with values from 0 to
		// 1, so that method must stay public and keep its name.
		Hashtable ht =  iTween.Hash("from", 0, "to", 1, "time", 0.25f,
			"onupdate", "UpdateNewValue",
			"oncomplete", "TweenMoveFinished"
		);
		iTween.ValueTo(gameObject, ht);
	
	}
	
	
	/// <summary>
	/// Moves badgeRect from the large off-screen start rect to its end rect. At 0.5 every
	/// coordinate is halfway between the two.
	/// </summary>
	public void UpdateNewValue(float newValue)
	{
		badgeRect.x = Mathf.Lerp(badgeAnimationStartRect.x, badgeAnimationEndRect.x, newValue);
		badgeRect.y = Mathf.Lerp(badgeAnimationStartRect.y, badgeAnimationEndRect.y, newValue);
		badgeRect.width = Mathf.Lerp(badgeAnimationStartRect.width, badgeAnimationEndRect.width, newValue);
		badgeRect.height = Mathf.Lerp(badgeAnimationStartRect.height, badgeAnimationEndRect.height, newValue);
	}
	
	/// <summary>
	/// The oncomplete target named in the tween hash in ShowBestAnimationTime.
	/// </summary>
	public void TweenMoveFinished () {
	}
	
	private void Reset ()
	{
		star1 = false;
		star2 = false;
		star3 = false;
	}
	
}
