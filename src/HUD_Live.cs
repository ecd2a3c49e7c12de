/*
 * Shows three heart icons in a row near the top center, each filled or empty according to the life
 * count polled from LevelCore every frame. Slot n is filled when lives is at least n, so 2 lives
 * show two filled hearts and one empty heart.
 */
using UnityEngine;

public class HUD_Live : MonoBehaviour {
	private Rect rect1 = new Rect(0,0,100,100);
	private Rect rect2 = new Rect(0,0,100,100);
	private Rect rect3 = new Rect(0,0,100,100);
	private Texture2D texture;
	private Texture2D textureOff;
	private int lives;
	
	public bool visible = true;
	
	private float marginRight = 20;
	private float marginBottom = 20;
	void Start () {
		texture = Resources.Load("heart@2x") as Texture2D;
		textureOff = Resources.Load("heart_off@2x") as Texture2D;
		
		
		rect2.width *= LevelSettings.getScaleX() * 0.75f;
		rect2.height *= LevelSettings.getScaleX() * 0.75f;
		// The middle heart is centered, and the side hearts sit one heart width plus 10 scaled
		// units to either side of it.
		rect2.x = Screen.width /2f- rect2.width / 2;
		rect2.y = 10 + 56 * LevelSettings.getScaleX () * 2;
		rect1.width = rect2.width;
		rect1.height = rect2.height;
		rect1.x = rect2.x - rect2.width - 10*LevelSettings.getScaleX();
		rect1.y = rect2.y;
		
		rect3.width = rect2.width;
		rect3.height = rect2.height;
		rect3.x = rect2.x + rect2.width + 10*LevelSettings.getScaleX();
		rect3.y = rect2.y;
	}
	
	// Update is called once per frame
	void Update () {
		lives = LevelCore.getLive();
	}
	
	void OnGUI () {
		if (!visible)
			return;
		DrawTextures();
	}
	
	private void DrawTextures() {
		if (lives >= 1)
			GUI.DrawTexture(rect1, texture);
		else 
			GUI.DrawTexture(rect1, textureOff);
		if (lives >= 2)
			GUI.DrawTexture(rect2, texture);
		else 
			GUI.DrawTexture(rect2, textureOff);
		if (lives >= 3)
			GUI.DrawTexture(rect3, texture);
		else 
			GUI.DrawTexture(rect3, textureOff);
		
	}
	
}
