/*
 * Steering choice screen: draws background, caption, home and three option textures, each covered
 * by a label-less GUI.Button. Home plays a click and loads scene 0. Options 1 to 3 log an
 * analytics event, store STEERING_TYPE 0, 1 or 2 for HUD_SteerWheel and load scene 2. Start calls
 * CalculateRects before OnGUI uses the rects.
 */
using UnityEngine;

public class HUD_SteeringMenu : HUD_SteeringMenu_Settings
{
	static HUD_SteeringMenu INSTANCE;
	// Use this for initialization
	void Start () {
		INSTANCE = this;
		CalculateRects();
	}
	
	void OnGUI(){
		if(!visible){
			return;
		}
		
		GUI.DrawTexture(backgroundTextureRect, backgroundTexture);		
		
		GUI.DrawTexture(homeRect, homeTexture);
		
		GUI.DrawTexture(captionRect, captionTexture);
		
		if(GUI.Button(homeRect, string.Empty))
		{
			SoundClass.PlayClick();
			Application.LoadLevel(0);
		}
		
		
		GUI.DrawTexture(button1Rect, button1Texture);
		GUI.DrawTexture(button2Rect, button2Texture);
		GUI.DrawTexture(button3Rect, button3Texture);
		
		
		if(GUI.Button(button1Rect, string.Empty))
		{
			GA.API.Design.NewEvent("Steering Type 1");

			SoundClass.PlayClick();
			GameSettings.STEERING_TYPE = 0;
			
			Application.LoadLevel(2);
		}
		if(GUI.Button(button2Rect, string.Empty))
		{
			GA.API.Design.NewEvent("Steering Type 2");

			SoundClass.PlayClick();
			GameSettings.STEERING_TYPE = 1;
			
			Application.LoadLevel(2);
		}
		if(GUI.Button(button3Rect, string.Empty))
		{
			GA.API.Design.NewEvent("Steering Type 3");

			SoundClass.PlayClick();
			GameSettings.STEERING_TYPE = 2;
			
			Application.LoadLevel(2);
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
