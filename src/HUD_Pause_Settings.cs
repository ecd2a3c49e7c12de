/*
 * Lays out and draws the pause overlay: a centered backdrop strip, a caption with a quality icon
 * beside it, and two buttons that either leave for the level list or restart the current scene.
 * CalculateRects must run before OnGUI uses the rects; the derived class runs it in Start and
 * again on each physics step while visible. The icon button cycles the quality setting, and the
 * icon drawn follows QualityCore.QUALITY_TYPE.
 */
using UnityEngine;

public class HUD_Pause_Settings : HUD_Settings {
	private const float CAPTION_TOP_MARGIN = 64;
	private float BUTTONS_TOP_MARGIN = 936;
	private const float BUTTONS_SPACE = 94;
	private const float ITEMS_SIZE = 188;
	
	public Texture2D captionPauseTexture;
	public Texture2D levelsTexture;
	public Texture2D restartTexture;
	public Texture2D skipTexture;
	
	public Texture2D overlayTexture;
	
	protected Rect backRect;
	protected Rect captionRect;
	
	protected Rect button1Rect;
	protected Rect button2Rect;
	protected Rect button3Rect;
	
	protected float starsY;
	protected float buttonsY;
	
	public bool visible = false;
	
	public Texture2D iconTexture1;
	public Texture2D iconTexture2;
	public Texture2D iconTexture3;
	
	protected Rect iconRect;
	protected void CalculateRects() {
		
		backRect = new Rect(Screen.width / 2f - Settings.scaleY(480), 0, Settings.scaleY(960), Screen.height);
		captionRect = new Rect(Screen.width / 2f - Settings.scaleY(204), Settings.scaleY(CAPTION_TOP_MARGIN), Settings.scaleY(408), Settings.scaleY(BUTTONS_SPACE)); 
		iconRect = new Rect(0, 0, Settings.scaleY(160), Settings.scaleY(160));
		captionRect = new Rect(Screen.width / 2f - Settings.scaleY(207), Settings.scaleY(CAPTION_TOP_MARGIN), Settings.scaleY(414), Settings.scaleY(84));
		// The caption moves left by half the icon width, and the icon is placed 20 scaled units to
		// its right, vertically centered on it.
		captionRect.x -= iconRect.width / 2;
		iconRect.x = captionRect.x + captionRect.width + Settings.scaleY(20);
		iconRect.y = captionRect.y - (iconRect.height - captionRect.height)/2;
		float centerX = backRect.x + backRect.width / 2;
		float buttonSize = Settings.scaleY(ITEMS_SIZE);
		float buttonsY = 0;
		Advertisement.AD_HEIGHT = 600;
		Advertisement.banner1Height = Advertisement.AD_HEIGHT;
		Advertisement.banner2Height = Advertisement.AD_HEIGHT;
		
		if ( Advertisement.addType == 1){ //duze reklamy
			buttonsY = Screen.height / 2f + Advertisement.AD_HEIGHT/2 + 40;
		} else {
			buttonsY = Screen.height - Advertisement.banner1Height - buttonSize - 40; 
		}
		
		// The buttons sit above a band whose height scales with screen width; on a screen 1456
		// pixels wide that band is 240 pixels, with 40 more pixels of margin.
		buttonsY = Screen.height - 240f * Screen.width / 1456f - buttonSize - 40;
		
		// The two buttons sit 47 scaled units to either side of the backdrop's center.
		button1Rect = new Rect(centerX - buttonSize - Settings.scaleY(47), buttonsY, buttonSize, buttonSize);
		
		button2Rect = new Rect(centerX + Settings.scaleY(47), buttonsY, buttonSize, buttonSize);
	}
	
	void Update () {
	}
	
	void OnGUI () {
		
		if (!visible)
			return;

		// Lower GUI.depth values draw on top, so the depth field from HUD_Settings orders this
		// panel against other GUI scripts.
		GUI.depth = depth;
		GUI.DrawTexture(backRect, overlayTexture, ScaleMode.StretchToFill);  
		GUI.DrawTexture(captionRect, captionPauseTexture);
		// Quality types 0 to 2 pick their own icons; any other value falls back to the first icon.
		if (QualityCore.QUALITY_TYPE == 0)
			GUI.DrawTexture(iconRect, iconTexture1);
		else if (QualityCore.QUALITY_TYPE == 1)
			GUI.DrawTexture(iconRect, iconTexture2);
		else if (QualityCore.QUALITY_TYPE == 2)
			GUI.DrawTexture(iconRect, iconTexture3);
		else GUI.DrawTexture(iconRect, iconTexture1);

		if (GUI.Button(iconRect, string.Empty))
		{
			QualityCore.NextQuality();
		}
		
		GUI.DrawTexture(button1Rect, levelsTexture);
		if (GUI.Button(button1Rect, string.Empty)) {
			SoundClass.StopEngine();
			SoundClass.PlayClick();
			Advertisement.HideBanner1();
			Advertisement.HideBanner2();
			Advertisement.showAd();
			if (GameSettings.MORE_CAR)
				Application.LoadLevel(2);
			else
				Application.LoadLevel(2);
		}
		
		if (GUI.Button(button2Rect, string.Empty)) {
			SoundClass.PlayClick();
			Advertisement.HideBanner1();
			Advertisement.HideBanner2();
			Advertisement.showAd();
			Application.LoadLevel(Application.loadedLevel);
		}
		
		GUI.DrawTexture(button2Rect, restartTexture);
	}
}
