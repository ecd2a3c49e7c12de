/*
 * Draws the level-select screen: a home button, a caption, a paged grid of level buttons whose
 * texture reflects the stored star count, and arrows that scroll between pages through the
 * inherited tween. Pages sit side by side one screen width apart, offset by the shared menu_px,
 * and only pages with an edge on screen are laid out. Tapping an unlocked level starts the
 * LoadLevel coroutine, which routes either to the car screen or straight into the level.
 */
using UnityEngine;
using System.Collections;

public class HUD_LevelMenu : HUD_LevelMenu_Settings {
	private static HUD_LevelMenu INSTANCE;
	
	void Start () {
		INSTANCE = this;
		// Resets the time scale so that WaitForSeconds in LoadLevel and the page tween run at
		// normal speed.
		Time.timeScale = 1;
		CalculateRects();
	}
	
	void OnGUI () {
		if (!visible)
			return;

		GUI.DrawTexture(backgroundTextureRect, backgroundTexture);  
		GUI.DrawTexture(homeRect, homeTexture);
		if (GUI.Button(homeRect, string.Empty)) {
			SoundClass.PlayClick();
			if (GameSettings.MORE_CAR)
				Application.LoadLevel(2);
			else
				Application.LoadLevel(1);
		}
		GUI.DrawTexture(captionRect, captionTexture); 
		
		float px, py;
		int levelCounter = 0;
		for (int p = 0; p < pageCount; p++)
		{
			float page_x = p * Screen.width;
			// Each page starts at its own first level index; with 6 columns and 3 rows, page 1
			// begins at level 18.
			levelCounter = p * (int) maxAllowedLevel;
			if ((page_x + menu_px > 0 && page_x + menu_px < Screen.width) ||  ((page_x + menu_px) + nomCols * (buttonWidth + horizontalMargin) > 0 && ((page_x + menu_px) + nomCols * (buttonWidth + horizontalMargin)) < Screen.width))
			{
				for (int y = 0; y < nomRows; y++)
				{
					for (int x = 0; x < nomCols; x++)
					{
						if (levelCounter < levelsCount) {
							px = (page_x + menu_px) + x * (buttonWidth + horizontalMargin);
							py = menu_py + y * (buttonHeight + verticalMargin);
							
							
							// Only levels with a star value above -1 get a clickable button; the
							// rest are drawn but ignore taps.
							if (UserSettings.GetLevelStar(levelCounter) > -1) {
								if(GUI.Button(new Rect(px, py, buttonWidth, buttonHeight), string.Empty))
								{
									// Started by name, so the string must match the coroutine
									// method below.
									StartCoroutine("LoadLevel", levelCounter);
								}
							} 
							
							DrawButton(levelCounter, px, py);
						}
						levelCounter ++;
					}
				}
			}
		}
		
		
			
		if (HUD_LevelMenu_Settings.activePage > 0) {
			GUI.DrawTexture(leftArrowRect, leftArrowTexture);  
			if (GUI.Button(leftArrowButtonRect, string.Empty)) {
				SoundClass.PlayClick();
				ShowPreviousPage();
			}
		}
		
		if (HUD_LevelMenu_Settings.activePage < pageCount - 1) {
			GUI.DrawTexture(rightArrowRect, rightArrowTexture); 
			if (GUI.Button(rightArrowButtonRect, string.Empty)) {
				
				SoundClass.PlayClick();
				ShowNextPage();
			}
		}	 
	} 
	
	 private IEnumerator LoadLevel(int levelId) {
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
        Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0.1f);
		SoundClass.PlayClick();
		ShowNextScene(levelId);
	}
	
	private void ShowNextScene(int levelId)
	{
		
		
		if (GameSettings.MORE_CAR) {
			GameSettings.SELECTED_LEVEL_ID = levelId;
			Application.LoadLevel(3);
		} else {
			Advertisement.showAd();
			GameCore.LoadLevel(levelId);
		}
	}
	
	
	
	private void DrawButton(int levelId, float px, float py) {
		if (!(px > 0 && px < Screen.width) && !((px + buttonWidth > 0) && ((px + buttonWidth) < Screen.width)) )
			return;
		
		
		Texture2D tex;
		// Star values 0 to 3 pick their own textures; any other value, including -1 for a locked
		// level, shows the block texture.
		switch (UserSettings.GetLevelStar(levelId))
		{
			case 0:
				tex = star0Texture;
				break;
			case 1:
				tex = star1Texture;
				break;
			case 2:
				tex = star2Texture;
				break;
			case 3:
				tex = star3Texture;
				break;
			default:
				tex = blockTexture;
				break;
		}
		
		GUI.DrawTexture(new Rect(px, py, buttonWidth , buttonHeight), tex);

		if (UserSettings.GetLevelStar(levelId) > -1)
			DisplayNumber((levelId+1) + string.Empty, (int)(px + buttonWidth / 2), (int)(py + 100 * buttonScale), buttonScale, true, true);
		
	}
	
	
	
	private float easeOutBack (float t,float b , float c, float d) {
		float s = 1.70158f;
		t=t/d-1;
		return c*(t*t*((s+1)*t + s) + 1) + b;
	}
	
	
	
}
