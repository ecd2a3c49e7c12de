/*
 * Draws a square button anchored near the bottom-right corner, and each press calls
 * LevelCore.OpenCloseTop. On Android it reads raw touches and tracks one finger, so a held touch
 * fires only once. On other platforms it uses a GUI.Button. It draws nothing while hidden or while
 * LevelCore.IsScreenDisplay() is true.
 */
using UnityEngine;

public class HUD_Dock : MonoBehaviour {

public Texture2D backTexture;

public Rect	rect = new Rect(0,0, 100, 100);

public float marginRight 	= 20;
public float marginBottom 	= 20;

public bool visible = true;
private int fingerId = -1;

	void Start () {
	
		rect.width *= LevelSettings.getScaleX();
		rect.height *= LevelSettings.getScaleX();
		
		// rect.x and rect.y hold distances from the right and bottom edges in unscaled units. With
		// the defaults at scale 1 on a 1280-wide screen: x = 1280 - 0 - 100 - 20 = 1160. The
		// margins are in raw pixels and are not scaled.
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

		    for (int i = 0; i < count; ++i) {
		        Touch t = Input.GetTouch(i);
		        // Releases the tracked finger first, so a finger that lifts and a new touch that
		        // begins in the same frame are both handled.
		        if ((t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) && fingerId == t.fingerId) {
					fingerId = -1;
		        }
		    }
		    for (int i = 0; i < count; ++i) {
		        Touch t = Input.GetTouch(i);
				if (t.phase == TouchPhase.Began && fingerId == -1) {
					// Touch positions count y from the bottom and GUI rects count y from the top,
					// so y is flipped before the test.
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
		// The comparisons are strict, so a touch exactly on an edge does not count as inside.
		if (px < rec.x + rec.width && px > rec.x && py < rec.y + rec.height && py > rec.y) {
			return true;
		}
		return false;
	}
	
	
	void ShowPlayer () {
		
		LevelCore.OpenCloseTop();
		
	}
	
}
