/*
 * Draws LevelClock's time at the horizontal middle of the screen, 10 pixels down, on GUI layer
 * depth, while visible is true.
 */
using UnityEngine;

public class HUD_Clock : HUD_Label {

	public bool visible = true;
	
	private int xPosition;
	
	public int depth;
	
	void Start () {

		xPosition = (int)(Screen.width / 2f);
	
	}
	
	void Update () {
	}
	
	void OnGUI() {
	
		if (!visible) return;
		
		GUI.depth = depth;
		DisplayTime(LevelClock.GetTime(), xPosition, 10, (Settings.getScaleX() * 2), false, true, false);
		
	}
	
}
