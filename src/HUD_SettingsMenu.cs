/*
 * Draws a square menu button at fixed pixel margins, sized through Settings.scaleY; while the
 * button is visible, tapping it plays a click and opens the pause screen through LevelCore.
 */
using UnityEngine;

public class HUD_SettingsMenu : MonoBehaviour {
	public Texture2D menu;
	
	private Rect menuButtonRect;
	public bool visible = false;
	public int leftMargin = 20;
	public int topMargin = 20;
	
	public int depth = 0;
	void Start () {
		menuButtonRect = new Rect(leftMargin,topMargin,Settings.scaleY(200) ,Settings.scaleY(200));
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI () {
		
		if (!visible)
			return;
		
		GUI.depth = depth;
		GUI.DrawTexture(menuButtonRect, menu);
		if (GUI.Button(menuButtonRect, string.Empty))
		{
			SoundClass.PlayClick();
			LevelCore.ShowPause();
		}
	}
}
