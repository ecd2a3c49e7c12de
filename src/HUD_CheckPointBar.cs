/*
 * Draws a progress bar (a back texture with a fill texture over it) and an optional heart icon
 * with immediate-mode GUI. Start scales the rects by LevelSettings.getScaleX(), centres the bar
 * horizontally near the top or the bottom of the screen, and places the heart past the bar's right
 * end. Other code drives it through the static SetValue, Show and Hide, which all go through the
 * INSTANCE stored in Start, so none of them may be called before Start has run.
 */
using UnityEngine;

public class HUD_CheckPointBar : MonoBehaviour {
	
	public bool top				= true;
	public bool heart			= true;
	
	

	public bool visible			= false;
	
	public Texture2D textureBack;
	public Texture2D textureBar;
	
	public bool 	heart_visible	= false;
	public Texture2D heartTexture;
	
	private Rect backRect		= new Rect(0, 0, 512, 32);
	private Rect barRect		= new Rect(0, 0, 512, 32);
	
	private Rect heartRect		= new Rect(0, 0, 64, 64);
	
	/// <summary>
	/// Fraction of the inner width that the fill covers. It starts at 1, a full bar, and SetValue
	/// stores any value without clamping.
	/// </summary>
	private float value			= 1f;
	
	private static HUD_CheckPointBar INSTANCE;
	
	void Start () {
		
		INSTANCE = this;
		
		if (top)
		{
			backRect.width *= LevelSettings.getScaleX();
			backRect.height *= LevelSettings.getScaleX();
			backRect.x = Screen.width / 2f - backRect.width / 2;
			backRect.y = 10 + 56 *  LevelSettings.getScaleX() * 2f;
			
			barRect.x = backRect.x + 4 * LevelSettings.getScaleX();
			barRect.y = backRect.y;
			// The fill spans the back width less 4 scaled pixels on each side. OnGUI recomputes
			// the width from value before every draw.
			barRect.width = (backRect.width - 8 * LevelSettings.getScaleX()) * LevelCore.HEALTH;
			barRect.height = backRect.height;
		}
		else
		{
			backRect.width *= LevelSettings.getScaleX();
			backRect.height *= LevelSettings.getScaleX();
			backRect.x = Screen.width / 2f - backRect.width / 2;
			
			backRect.y = Screen.height - 200 *  LevelSettings.getScaleX() - 10 + 56 *  LevelSettings.getScaleX() * 2f;
			barRect.x = backRect.x + 4 * LevelSettings.getScaleX();
			barRect.y = backRect.y;
			barRect.width = (backRect.width - 8 * LevelSettings.getScaleX()) * LevelCore.HEALTH;
			barRect.height = backRect.height;
		}
		
		heartRect.width *= LevelSettings.getScaleX();
		heartRect.height *= LevelSettings.getScaleX();
		
		// This centres the heart vertically on the bar. At scale 1 the heart is 64 high and the
		// bar 32, so the heart sits 16 pixels past the bar's end and 16 pixels above the bar's
		// top.
		heartRect.x = backRect.x + backRect.width + (heartRect.height - backRect.height) * 0.5f;
		heartRect.y = backRect.y - (heartRect.height - backRect.height) * 0.5f;
		
	}
	
	void Update () {
	
	}
	
	void OnGUI() {
	
		if (!visible) return;
		if (LevelCore.PAUSE) return;
		
		barRect.width = (backRect.width - 8 * LevelSettings.getScaleX()) * value;
		
		DrawTextures();
		
	}
	
	void DrawTextures () {
	
		GUI.DrawTexture(backRect, textureBack);
		GUI.DrawTexture(barRect, textureBar);
		
		if (heart_visible && heart)
		{
			GUI.DrawTexture(heartRect, heartTexture);
		}
		
	}
	
	public static void SetValue(float val)
	{
		INSTANCE.value = val;
	}
	
	public static void Show()
	{
		INSTANCE.visible = true;
	}
	
	public static void Hide()
	{
		INSTANCE.visible = false;
	}
	
}
