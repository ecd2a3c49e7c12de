/*
 * Holds the steering menu's textures and rectangles and lays them out for the current screen,
 * passing every size through Settings.scaleY.
 */
using UnityEngine;

public class HUD_SteeringMenu_Settings : HUD_Label
{

	public Texture2D captionTexture;
	public Rect captionRect;

	public Texture2D backgroundTexture;
	public Rect backgroundTextureRect;

	public Texture2D homeTexture;
	public Rect homeRect;

	protected float horizontalMargin;
	protected float verticalMargin;

	
	public Texture2D button1Texture;
	public Texture2D button2Texture;
	public Texture2D button3Texture;
	public Rect button1Rect;
	public Rect button2Rect;
	public Rect button3Rect;

	float topMargin;

	public bool visible = true;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	protected void CalculateRects(){
		backgroundTextureRect.width = Screen.width;
		backgroundTextureRect.height = Screen.height;

		horizontalMargin = Settings.scaleY(35);
		verticalMargin = Settings.scaleY(35);

        float topHeight = Settings.scaleY(225);

		// A scaled band 225 high at the top holds the caption, centred horizontally, and the
		// 140-square home button, both centred vertically in the band. Home sits as far from the
		// left edge as from the top.
		captionRect = new Rect(Screen.width/2f - Settings.scaleY(799.2f)/2, topHeight/2 - Settings.scaleY(72)/2, Settings.scaleY(799.2f), Settings.scaleY(72));
		
		homeRect = new Rect(topHeight/2 - Settings.scaleY(140)/2, topHeight/2 - Settings.scaleY(140)/2, Settings.scaleY(140), Settings.scaleY(140));
		
		topMargin = topHeight;
		
		float buttonSpace = Settings.scaleY(80);
		float buttonX = Screen.width / 2;
		float buttonY = topMargin + ((Screen.height - topMargin)/2 - Settings.scaleY(420)/2);
		
		float buttonSize = Settings.scaleY(420);	
		
        // Three 420-squares with 80 gaps form a row centred on buttonX: the middle one straddles
        // it, and the outer ones sit one gap beyond its edges. The row is centred vertically below
        // the band.
        button1Rect = new Rect(buttonX - buttonSize- buttonSize/2 - buttonSpace, buttonY, buttonSize, buttonSize);
        button2Rect = new Rect(buttonX - buttonSize/2, buttonY, buttonSize, buttonSize);
        button3Rect = new Rect(buttonX + buttonSize/2 + buttonSpace, buttonY, buttonSize, buttonSize);
	}
}
