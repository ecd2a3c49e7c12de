/*
 * Draws a bottom-right button that starts hidden and, when pressed, calls LevelCore.OpenCloseTop.
 * The rect works like HUD_Dock's: Start turns the x and y offsets from the right and bottom edges
 * into screen coordinates. On Android the first finger that lands inside is tracked until it ends
 * or is cancelled, and a press fires only when no finger is tracked. Elsewhere a transparent
 * GUI.Button handles clicks.
 */
using UnityEngine;

public class HUD_Dump : MonoBehaviour {

public Texture2D backTexture;

public bool visible = false;

public Rect	rect = new Rect(0,0, 100, 100);

public float marginRight 	= 20;
public float marginBottom 	= 20;

private int fingerId = -1;

	void Start () {
	
		rect.width *= LevelSettings.getScaleX();
		rect.height *= LevelSettings.getScaleX();
		
		// Example at scale 1 on a 720-high screen with the defaults: y = 720 - 0 - 100 - 20 = 600,
		// so the button's bottom edge sits 20 pixels above the screen bottom.
		rect.x = Screen.width - rect.x * LevelSettings.getScaleX();
		rect.y = Screen.height - rect.y * LevelSettings.getScaleX();
		
		rect.x -= rect.width;
		rect.y -= rect.height;
		
		rect.x -= marginRight;
		rect.y -= marginBottom;
		
	}
	
	void Update () {
	
	}
	
	void OnGUI() {
	
		if (!visible) return;
		if (LevelCore.IsScreenDisplay()) return; // no have display dock
		
		DrawTextures();
		DrawButton();
		
	}
	
	void DrawTextures () {
	
		GUI.DrawTexture(rect, backTexture);
		
	}
	
	void DrawButton () {
		
		if (Application.platform == RuntimePlatform.Android) {	
			int count = Input.touchCount;

		    // This pass only frees a finger that has ended. The next pass may then take a new
		    // touch in the same frame.
		    for (int i = 0; i < count; ++i) {
		        Touch t = Input.GetTouch(i);
		        if ((t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) && fingerId == t.fingerId) {
					fingerId = -1;
		        }
		    }
		    for (int i = 0; i < count; ++i) {
		        Touch t = Input.GetTouch(i);
				if (t.phase == TouchPhase.Began && fingerId == -1) {
					// Input touch y grows upward and GUI y grows downward, hence Screen.height -
					// y.
					if (inRect(t.position.x, Screen.height - t.position.y, new Rect(rect.x, rect.y, rect.width, rect.height))) {
						fingerId = t.fingerId;
						ShowPlayer();
					}
				}
			}
		}
		else
		{
			if (GUI.Button (new Rect (rect.x, rect.y, rect.width, rect.height), string.Empty)) {
				ShowPlayer();
		    }
		}
		
	}
	
	bool inRect(float px, float py, Rect rec) {
		if (px < rec.x + rec.width && px > rec.x && py < rec.y + rec.height && py > rec.y) {
			return true;
		}
		return false;
	}
	
	
	void ShowPlayer () {
		
		LevelCore.OpenCloseTop();
		
	}
	
}
