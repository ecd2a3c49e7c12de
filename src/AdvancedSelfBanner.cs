/*
 * Shows a self-promotion banner at the right edge of the screen and opens its store page when
 * tapped. Start builds the request query, starts the inherited settings download and attaches a
 * bottom banner, which Show and Hide then drive in step. A tween moves animationPercent from 0 to
 * 1, and OnGUI uses it to slide the texture in from the right.
 */
using UnityEngine;
using System.Collections;

public class AdvancedSelfBanner : AdvancedSelfBannerServer
{
	private int bannerId;
	private string screen = string.Empty;
	
	/// <summary>
	/// All instances of this class share this counter, and each Start increases it by one, so each
	/// request carries a distinct cid.
	/// </summary>
	private static int DOWNLOAD_COUNT = 0;
	
	public int  depth = 0;
	private bool visible = false;
	private float animationPercent = 0;
	
	private AdvancedSelfBottomBanner bottomBanner;
	
	// Use this for initialization
	void Start ()
	{	
		bannerId = GlobalSettings.GAME_AD_ID;

		if (!bottomBanner) 
		{
			bottomBanner = gameObject.AddComponent<AdvancedSelfBottomBanner>();
			bottomBanner.bannerId = bannerId;
		}

		DOWNLOAD_COUNT++;
		
		settingsUrl += ".php?idp=" + bannerId + "&cid=" + DOWNLOAD_COUNT;
		
		StartCoroutine( "DownloadSettings" );
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void ShowBanner()
	{
		
	}
	
	void OnGUI ()
	{
		if (!visible) return;
		
		GUI.depth = depth;
		
		if (bannerTexture)
		{
			float width = (Screen.width - Settings.scaleY(960)) / 2 ;
			float height = (bannerTexture.height * width / bannerTexture.width);
			
			// At animationPercent 0 the left edge sits at Screen.width, fully off screen, and at 1
			// the banner is flush right. With Screen.width 1000 and width 200, a value of 0.5
			// gives x 900.
			Rect rect = new Rect((Screen.width - width * animationPercent) , (Screen.height - height) / 4, width, height);
			GUI.DrawTexture (rect, bannerTexture);
			
			if (GUI.Button( new Rect((Screen.width - width) , (Screen.height - height) / 4, width, height) , string.Empty))
			{ 
				GoToMarket ();
			}
		}
	}
	
	public void Show(bool  animation = false, string screenName = "")
	{
		
		GA.API.Design.NewEvent ("Advanced Show Banner: " + gameURL + " " + screenName);
		
		if (animation && bannerTexture) 
		{
			animationPercent = 0.0f;
			
			Hashtable hash = iTween.Hash("from", 0.0f, "to", 1.0f, "time", 0.5f, "delay", 0.5f, "easeType", iTween.EaseType.spring, "onupdate", "updateNewValue","oncomplete", "TweenMoveFinished");
			iTween.ValueTo(gameObject, hash);
		} 
		else 
		{
			animationPercent = 1;
		}
		screen = screenName;
		visible = true;
		
		// bottomBanner is only assigned in Start, so Show must not be called before Start has run.
		bottomBanner.Show(animation, screenName);
	}
	
	public void Hide()
	{
		visible = false;
		
		bottomBanner.Hide();
	}
	
	private void TweenMoveFinished()
	{
	}
	
	public void updateNewValue(float newValue)
	{
		animationPercent = newValue;
	}	
	
	private void GoToMarket ()
	{
		GA.API.Design.NewEvent ("Advanced Go To Market: " + gameURL + " " + screen);
		
		Application.OpenURL ("market://details?id=" + System.Uri.EscapeDataString(gameURL) );
	}
}
