/*
 * Lays out and draws the level-failed screen: an overlay column, a caption with an icon chosen by
 * LevelCore.FAIL_TYPE, and two buttons, one loading scene 2 and one reloading the current scene.
 * CalculateRects sizes everything through Settings.scaleY and must run before OnGUI. GUI.depth
 * comes from the inherited depth field.
 */
using UnityEngine;

public class HUD_Failed_Settings : HUD_Settings {

	private const float CAPTION_TOP_MARGIN	= 64f;
	private const float BUTTONS_TOP_MARGIN	= 936f;
	private const float BUTTONS_SPACE		= 94f;
	private const float ITEMS_SIZE			= 188;
	
	public Texture2D captionFailedTexture;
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
	
	protected void CalculateRects () {
		
		backRect = new Rect(Screen.width / 2f - Settings.scaleY(480f), 0, Settings.scaleY(960), Screen.height);
		
		// The icon is a square whose side is the first icon texture's width, scaled.
		iconRect = new Rect(0, 0, Settings.scaleY(iconTexture1.width), Settings.scaleY(iconTexture1.width));
		
		captionRect = new Rect(Screen.width / 2f - Settings.scaleY(423 / 2f) , Settings.scaleY(CAPTION_TOP_MARGIN), Settings.scaleY(423), Settings.scaleY(180));
		
		// Moves the caption left by half the icon width, so the caption and the icon together are
		// centred. At scale 1 with a 100-wide icon, the 523-wide pair spans midscreen -261.5 to
		// +261.5.
		captionRect.x -= iconRect.width / 2;
		
		iconRect.x = captionRect.x + captionRect.width;
		
		
		
		float center = backRect.x + backRect.width / 2;
		float itemSize = Settings.scaleY(ITEMS_SIZE);
		
		float buttonsY = 0;
		if (Advertisement.addType == 1) buttonsY = Screen.height / 2f + Advertisement.AD_HEIGHT / 2f + 40;
		else buttonsY = Screen.height - Advertisement.banner1Height - itemSize - 40;
		
		// Buttons sit itemSize plus 40 pixels above a band that is 240/1456 of the screen width
		// tall.
		buttonsY = Screen.height - 240f * Screen.width / 1456f - itemSize - 40;
		
		// Two buttons 47 units either side of the centre, leaving 94 units between them.
		button1Rect = new Rect(center - itemSize - Settings.scaleY(47), buttonsY, itemSize, itemSize);
		button2Rect = new Rect(center + Settings.scaleY(47), buttonsY, itemSize, itemSize);
	}

	void Update () {
	}
	
	void OnGUI() {
	
		if (!visible) return;
		
		GUI.depth = depth;
		
		GUI.DrawTexture(backRect, overlayTexture, ScaleMode.StretchToFill);
		
		GUI.DrawTexture(captionRect, captionFailedTexture);
		
		// FAIL_TYPE values 0, 1 and 2 choose icons 1, 2 and 3. Any other value falls back to icon
		// 1.
		if (LevelCore.FAIL_TYPE == 0)
			GUI.DrawTexture(iconRect, iconTexture1);
		else if (LevelCore.FAIL_TYPE == 1)
			GUI.DrawTexture(iconRect, iconTexture2);
		else if (LevelCore.FAIL_TYPE == 2)
			GUI.DrawTexture(iconRect, iconTexture3);
		else
			GUI.DrawTexture(iconRect, iconTexture1);
		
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
		
		GUI.DrawTexture(button2Rect, restartTexture);
		
	}
	
	
}
