/*
 * Draws a centered health bar through IMGUI, with an optional heart icon to its right, and lets
 * other code toggle it through static calls on the last instance started. Layout is computed once
 * in Start, and only the bar width is refreshed each OnGUI from LevelCore.HEALTH. Show has an
 * effect only after Active has been called.
 */
using UnityEngine;

public class HUD_HealthBar : MonoBehaviour {
	public bool active;
	public Texture2D textureBack;
	public Texture2D textureBar;
	public bool heart_visible;
	public Texture2D heartTexture;
	public bool visible = true;
	
	private Rect heartRect = new Rect(0 , 0 , 64 , 64);
	
	private Rect backRect = new Rect(0, 0 , 512, 32);
	private Rect barRect = new Rect(0, 0 , 512, 32);
	/// <summary>
	/// Set in Start, and the static methods dereference it, so calling them before any instance has
	/// started throws NullReferenceException.
	/// </summary>
	private static HUD_HealthBar INSTANCE;
	
	void Start () {
		INSTANCE = this;
		
		backRect.width *= LevelSettings.getScaleX();
		backRect.height *= LevelSettings.getScaleX();
		backRect.x = Screen.width /2f- backRect.width / 2;
		backRect.y = 10 + 56 * LevelSettings.getScaleX () * 2;
		
		barRect.x = backRect.x + 4 * LevelSettings.getScaleX();
		barRect.y = backRect.y;
		barRect.width = (backRect.width - 8 * LevelSettings.getScaleX() )* LevelCore.HEALTH;
		barRect.height = backRect.height;
		
		heartRect.width *= LevelSettings.getScaleX();
		heartRect.height *= LevelSettings.getScaleX();
		heartRect.x = backRect.x + backRect.width + (heartRect.height - backRect.height)*0.5f;
		heartRect.y = backRect.y - (heartRect.height - backRect.height)*0.5f;
	} 
	
	// Update is called once per frame
	void Update () { 
	}
	
	void OnGUI () {
		if (!visible)
			return;
		// The bar is inset 4 scaled units on each side, and its width is a fraction of that inner
		// span; at scale 1, 512 minus 8 gives 504, so a HEALTH of 0.5 draws 252.
		barRect.width = (backRect.width - 8 * LevelSettings.getScaleX() )* LevelCore.HEALTH;
		DrawTextures();
	}
	
	private void DrawTextures() {
		GUI.DrawTexture(backRect, textureBack);
		GUI.DrawTexture(barRect, textureBar);
		if (heart_visible)
			GUI.DrawTexture(heartRect, heartTexture);
	}
	
	public static void Active(){
		INSTANCE.active = true;
		Show();
	}
	
	public static void Show() {
		if (INSTANCE.active)
			INSTANCE.visible = true;
	}
	
	public static void Hide() {
		
		INSTANCE.visible = false;
	}
	
 }
