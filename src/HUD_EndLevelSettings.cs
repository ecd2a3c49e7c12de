/*
 * Lays out and draws the level-complete screen: an overlay column, a caption, three stars with
 * their threshold times below, the player's time and the best time, a record badge, and three
 * buttons. The buttons load scene 2, reload the current scene, or call GameCore.LoadNextLevel.
 * Every size goes through Settings.scaleY, so the layout is defined in design units around a
 * 960-wide column. CalculateRects must run before OnGUI draws. Subclasses set the protected state
 * that OnGUI reads: visible, the star flags, the times and the badge rects.
 */
using UnityEngine;

public class HUD_EndLevelSettings : HUD_Label {

	protected float levelTime = 0;
	
	private const float CAPTION_TOP_MARGIN		= 20f;
	private const float STARS_TOP_MARGIN		= 214f;
	private const float BUTTONS_TOP_MARGIN		= 700f;
	private const float STARS_SPACE				= 60f;
	private const float BUTTONS_SPACE			= 94f;
	private const float ITEMS_SIZE				= 188;
	
	public Texture2D captionCompleteTexture;
	
	public Texture2D starFullTexture;
	public Texture2D starEmptyTexture;
	
	public Texture2D timeTexture;
	public Texture2D bestTexture;

	public Texture2D badgeBestTexture;
	
	public Texture2D levelsTexture;
	public Texture2D restartTexture;
	public Texture2D nextTexture;
	public Texture2D overlayTexture;
	
	protected Rect backRect;
	protected Rect captionRect;
	
	protected Rect timeRect;
	protected Rect bestRect;
	
	protected Rect button1Rect;
	protected Rect button2Rect;
	protected Rect button3Rect;
	
	protected Rect star1Rect;
	protected Rect star2Rect;
	protected Rect star3Rect;
	
	protected Rect badgeRect;
	protected Rect badgeAnimationStartRect;
	protected Rect badgeAnimationEndRect;

	protected float starsY;
	protected float buttonsY;
	protected bool star1 = false;
	protected bool star2 = false;
	protected bool star3 = false;
	
	protected float displayTime = 0;
	
	protected bool visible = false;
	public bool bestTimeVisible = false;
	public bool badgeVisible	= false;
	
	protected int star1Time;
	protected int star2Time;
	protected int star3Time;
	
	protected float bestTime;
	protected bool isBestTime;
	protected int userStar;
	
	protected void CalculateRects () {
		
		// The column is 960 design units wide, centred on the screen and running the full screen
		// height.
		backRect = new Rect(Screen.width / 2f - Settings.scaleY(480f), 0, Settings.scaleY(960), Screen.height);
		
		captionRect = new Rect((Screen.width / 2f - Settings.scaleY(353)) , Settings.scaleY(CAPTION_TOP_MARGIN), Settings.scaleY(706), Settings.scaleY(170));
		
		starsY = Settings.scaleY(STARS_TOP_MARGIN);
		float center = backRect.x + backRect.width / 2;
		float starSize = Settings.scaleY(ITEMS_SIZE);
		// Offsets from the centre at scale 1 with 188-wide stars: star1 spans -342..-154, star2
		// spans -94..94 (centred), star3 spans 154..342, leaving 60 units between stars.
		star1Rect = new Rect(center - Settings.scaleY(342), starsY, starSize, starSize);
		star2Rect = new Rect(center - Settings.scaleY(BUTTONS_SPACE), starsY, starSize, starSize);
		star3Rect = new Rect(center + Settings.scaleY(STARS_SPACE + BUTTONS_SPACE), starsY, starSize, starSize);
		
		float itemSize = Settings.scaleY(ITEMS_SIZE);
		float buttonsY = Screen.height - Advertisement.banner2Height - itemSize;
		// At scale 1 on a 1456x720 screen: 720 - 240 - 188 - 40 = 252. The buttons sit itemSize
		// plus 40 pixels above a band that is 240/1456 of the screen width tall.
		buttonsY = Screen.height - 240f * Screen.width / 1456f - itemSize - 40;
		
		// Buttons at -376..-188, -94..94 and 188..376 from the centre at scale 1, with 94 units
		// between each pair.
		button1Rect = new Rect(center - Settings.scaleY(376), buttonsY, itemSize, itemSize);
		button2Rect = new Rect(center - Settings.scaleY(BUTTONS_SPACE), buttonsY, itemSize, itemSize);
		button3Rect = new Rect(center + Settings.scaleY(ITEMS_SIZE), buttonsY, itemSize, itemSize);
		
		// Places the time row 95 scaled units below the stars' bottom edge, truncated to whole
		// pixels.
		float starTimeY = (int)(star1Rect.y + star1Rect.height + Settings.scaleY(30) + Settings.scaleY(32 + 33));
		
		float timeY = starTimeY + Settings.scaleY(32 + 33) + Settings.scaleY(CAPTION_TOP_MARGIN);
		
		timeRect = new Rect(star1Rect.x, starTimeY, Settings.scaleY(220) * 1.1f, Settings.scaleY(64) * 1.1f);
		
		// Three quarters the size of timeRect, with its right edge aligned to timeRect's right
		// edge: x = star1.x + timeRect.width - bestRect.width.
		bestRect = new Rect(star1Rect.x + timeRect.width - Settings.scaleY(220)* 0.75f, timeY, Settings.scaleY(220) * 0.75f, Settings.scaleY(64) * 0.75f);
		
		// FixedUpdate calls this every tick while visible. Because of this guard, the badge rects
		// are built only once, and the tween's changes to badgeRect are not overwritten. The end
		// rect is centred on the column's right edge at the stars' mid-height. The start rect sits
		// at the screen's right edge at three times the size.
		if (badgeAnimationEndRect.x == 0)
		{
			badgeAnimationEndRect = new Rect(backRect.x + backRect.width - Settings.scaleY(badgeBestTexture.width) / 1.5f / 2, starsY + starSize / 2, Settings.scaleY(badgeBestTexture.width) / 1.5f, Settings.scaleY(badgeBestTexture.height) / 1.5f);
		
			badgeAnimationStartRect = new Rect(Screen.width, badgeAnimationEndRect.y, badgeAnimationEndRect.width * 3, badgeAnimationEndRect.height * 3);
		
			badgeRect = badgeAnimationStartRect;
		}
	}

	void Update () {
	}
	
	void OnGUI() {
	
		if (!visible) return;
		
		GUI.DrawTexture(backRect, overlayTexture, ScaleMode.StretchToFill);
			
		GUI.DrawTexture(captionRect, captionCompleteTexture);
		
		GUI.DrawTexture(star1Rect, GetStarTexture(star1));
		GUI.DrawTexture(star2Rect, GetStarTexture(star2));
		GUI.DrawTexture(star3Rect, GetStarTexture(star3));
		
		GUI.DrawTexture(button1Rect, levelsTexture);
		if (GUI.Button (button1Rect, string.Empty)) 
		{
			SoundClass.PlayClick();
			Advertisement.HideBanner1();
			Advertisement.HideBanner2();
			
			Advertisement.showAd();

			// Both branches load scene index 2.
			if (GameSettings.MORE_CAR) Application.LoadLevel(2);
			else Application.LoadLevel(2);
			
		}
			
		if (GUI.Button (button2Rect, string.Empty)) 
		{
			SoundClass.PlayClick();
			Advertisement.HideBanner1();
			Advertisement.HideBanner2();
			
			Advertisement.showAd();
			Application.LoadLevel(Application.loadedLevel);
		}
		
		if (GUI.Button (button3Rect, string.Empty)) 
		{
			SoundClass.PlayClick();
			Advertisement.HideBanner1();
			Advertisement.HideBanner2();
			
			Advertisement.showAd();
			GameCore.LoadNextLevel();
		}
		
		GUI.DrawTexture(button2Rect, restartTexture);
		GUI.DrawTexture(button3Rect, nextTexture);
		
		if (badgeVisible) GUI.DrawTexture(badgeRect, badgeBestTexture);
		
		GUI.DrawTexture(timeRect, timeTexture);
		
		// The running time is drawn 20 scaled units to the right of the time icon;
		// CAPTION_TOP_MARGIN serves here as a horizontal gap.
		DisplayTime(displayTime, (int)(timeRect.x + timeRect.width + Settings.scaleY(CAPTION_TOP_MARGIN)), (int)timeRect.y, Settings.getScaleY() * 1.375f, false, false, true);
		
		if (bestTimeVisible)
		{
			GUI.DrawTexture(bestRect, bestTexture);
			DisplayTime(bestTime, (int)(bestRect.x + bestRect.width + Settings.scaleY(CAPTION_TOP_MARGIN)), (int)bestRect.y, Settings.getScaleY() * 0.95f, false, false, true);	
		}
		
		
		// Each star's threshold time is drawn at the star's horizontal centre, 10 units below the
		// star.
		DisplayTime(star1Time, (int)(star1Rect.x + star1Rect.width / 2), (int)(star1Rect.y + star1Rect.height + Settings.scaleY(10)), Settings.getScaleY(), false, true, false);
		DisplayTime(star2Time, (int)(star2Rect.x + star2Rect.width / 2), (int)(star2Rect.y + star2Rect.height + Settings.scaleY(10)), Settings.getScaleY(), false, true, false);
		DisplayTime(star3Time, (int)(star3Rect.x + star3Rect.width / 2), (int)(star3Rect.y + star3Rect.height + Settings.scaleY(10)), Settings.getScaleY(), false, true, false);
	}
	
	private Texture2D GetStarTexture(bool full) {
		return (full) ? starFullTexture : starEmptyTexture;
	}
}
