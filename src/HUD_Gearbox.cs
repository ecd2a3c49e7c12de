/*
 * Shows a gear knob near the bottom-right corner and flips the car between forward and reverse.
 * Car.GEAR_ID holds 1 or -1. Every flip, whether from the space key, a touch or a GUI click,
 * multiplies it by -1, plays the gear sound and passes the new value to LevelCore.SetGear. The
 * knob texture follows GEAR_ID, so nothing is drawn for any other value.
 */
using UnityEngine;

public class HUD_Gearbox : MonoBehaviour {
	
	public Texture2D	knob1Texture;
	public Texture2D	knob2Texture;
	
	/// <summary>
	/// x and y are distances from the right and bottom edges in unscaled units. After Start, the
	/// knob's bottom edge sits 495 scaled units above the screen bottom, and its top sits 955
	/// scaled units above it.
	/// </summary>
	private Rect rect = new Rect(0,495, 124, 460);
	
	public float marginRight 	= 20;
	private float marginBottom 	= 0;
	
	private int gearId = 1;
	public bool visible = true;
	
	private int fingerId = -1;
	
	void Start () {
	
		rect.width *= LevelSettings.getScaleY();
		rect.height *= LevelSettings.getScaleY();
		
		rect.x = Screen.width - rect.x * LevelSettings.getScaleY();
		rect.y = Screen.height - rect.y * LevelSettings.getScaleY();
		
		rect.x -= rect.width;
		rect.y -= rect.height;
		
		// Unlike the dock buttons, the margins here are scaled along with the rect.
		rect.x -= marginRight * LevelSettings.getScaleY();
		rect.y -= marginBottom * LevelSettings.getScaleY();
		
	}
	
	void Update () {
	
		// The keyboard toggle runs in Update even while the knob is hidden.
		if (Input.GetKeyDown("space")) {
			Car.GEAR_ID *= -1;
			
			SoundClass.PlayGear();
			LevelCore.SetGear(Car.GEAR_ID);
		}		
	}
	
	void OnGUI() {
	
		if (!visible) return;
		
		DrawTextures();
		DrawButton();
		
	}
	
	void DrawTextures () {
		
		if (Car.GEAR_ID == 1)
		{
			GUI.DrawTexture(new Rect(rect.x, rect.y, rect.width, rect.height), knob1Texture);
		}
		else if (Car.GEAR_ID == -1)
		{
			GUI.DrawTexture(new Rect(rect.x, rect.y, rect.width, rect.height), knob2Texture);
		}
		
	}
	
	void DrawButton () {
		
		if (Application.platform == RuntimePlatform.Android) {	
			int count = Input.touchCount;

		    for (int i = 0; i < count; ++i) {
		        Touch t = Input.GetTouch(i);
		        if ((t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) && fingerId == t.fingerId) {
					fingerId = -1;
		        }
		    }
		    for (int i = 0; i < count; ++i) {
		        Touch t = Input.GetTouch(i);
				if (t.phase == TouchPhase.Began && fingerId == -1) {
					if (inRect(t.position.x, Screen.height - t.position.y, new Rect(rect.x, rect.y, rect.width, rect.height))) {
						// Toggles once per new touch inside the knob. The tracked finger blocks
						// further toggles until it ends or is cancelled.
						Car.GEAR_ID *= -1;
						SoundClass.PlayGear();
						LevelCore.SetGear(Car.GEAR_ID);
						fingerId = t.fingerId;
						// Stops after the first matching touch, so two fingers landing together
						// cannot toggle twice.
						break;
					}
				}
			}
		}
		else
		{
			if (GUI.Button (new Rect (rect.x, rect.y, rect.width, rect.height), string.Empty)) {
				Car.GEAR_ID *= -1;
				SoundClass.PlayGear();
				LevelCore.SetGear(Car.GEAR_ID);
		    }
		}
		
	}
	
	bool inRect(float px, float py, Rect rec) {
		if (px < rec.x + rec.width && px > rec.x && py < rec.y + rec.height && py > rec.y) {
			return true;
		}
		return false;
	}
	
	public int getGear()
	{
		return Car.GEAR_ID;
	}
}
