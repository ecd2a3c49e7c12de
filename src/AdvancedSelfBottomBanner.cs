/*
 * A full-width banner pinned to the bottom edge, which AdvancedSelfBanner shows and hides along
 * with its own. OnGUI scales the texture to the screen width, keeps its aspect ratio and slides it
 * up as animationPercent goes from 0 to 1.
 */
using UnityEngine;
using System.Collections;

public class AdvancedSelfBottomBanner : AdvancedSelfBottomBannerServer
{
	public int bannerId;
	
	/// <summary>
	/// This counter is separate from AdvancedSelfBanner's, so cid counts only this class's starts.
	/// </summary>
	private static int DOWNLOAD_COUNT = 0;
	
	private bool visible = false;
	private float animationPercent = 0;
	
	
	/// <summary>
	/// In Unity IMGUI a lower depth draws on top, so -10 places this banner above the side banner
	/// at 0.
	/// </summary>
	public int  depth = -10;
	
	private string screen = string.Empty;
	
	// Use this for initialization
	void Start ()
	{	
		bannerId = GlobalSettings.GAME_AD_ID;
		
		DOWNLOAD_COUNT++;
		
		settingsUrl += ".php?idp=" + bannerId + "&cid=" + DOWNLOAD_COUNT;
		
		StartCoroutine ("DownloadSettings");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void ShowBanner ()
	{
		
	}
	
	void OnGUI ()
	{
		if (!visible) return;
		
		GUI.depth = depth;
		
		if (bannerTexture)
		{
			float width = Screen.width ;
			// Height keeps the texture's aspect ratio: a 640x100 texture on a screen 1280 wide
			// gives a height of 200.
			float height = (bannerTexture.height * width / bannerTexture.width);
			
			// At animationPercent 0 the top edge is at Screen.height, hidden below the screen, and
			// at 1 the banner rests on the bottom edge.
			Rect rect = new Rect((Screen.width - width) , (Screen.height -  height * animationPercent), width, height);
			GUI.DrawTexture ( rect, bannerTexture);
			
			if (GUI.Button( new Rect((Screen.width - width) , (Screen.height - height), width, height) , string.Empty)) { 
				GoToMarket ();
			}
		} 
	}
	
	public void Show(bool animation = false, string screenName = "")
	{

		GA.API.Design.NewEvent ("Advanced Bottom Show Banner: " + gameURL + " " + screenName);

		if (animation && bannerTexture) 
		{
			animationPercent = 0.0f;
			
			Hashtable hash = iTween.Hash ("from", 0.0f, "to", 1.0f, "time", 0.5f, "delay", 0.5f, "easeType", iTween.EaseType.spring, "onupdate", "updateNewValue","oncomplete", "TweenMoveFinished");
			iTween.ValueTo ( gameObject, hash);
		} 
		else 
		{
			animationPercent = 1;
		}
		screen = screenName;
		visible = true;
	}
	
	public void Hide()
	{
		visible = false;
	}
	
	private void TweenMoveFinished()
	{
	}
	
	/// <summary>
	/// Public because iTween calls it by name with the tweened value.
	/// </summary>
	public void updateNewValue(float  newValue)
	{
		animationPercent = newValue;
	}	
	
	
	private void GoToMarket ()
	{			
		GA.API.Design.NewEvent ("Advanced Bottom Go To Market: " + gameURL + " " + screen);

		Application.OpenURL ("market://details?id=" + System.Uri.EscapeDataString(gameURL) );
	}

}
