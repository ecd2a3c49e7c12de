/*
 * Runs the level-failed screen drawn by HUD_Failed_Settings. Show makes it visible, shows the self
 * banner and banner 1, and calls Advertisement.showAdAfterClick. Hide reverses these steps.
 * FixedUpdate refreshes the layout while the screen is visible.
 */
using UnityEngine;

public class HUD_Failed : HUD_Failed_Settings {

	private AdvancedSelfBanner selfBanner;
	
	void Start () {

		CalculateRects();
		
		selfBanner = gameObject.GetComponent<AdvancedSelfBanner>();
		
	}
	
	void Update () {
	}
	
	void FixedUpdate () {
	
		if (!visible) return;
		
		CalculateRects();
		
	}
	
	public void Show ()
	{
		visible = true;
		
		if (selfBanner)
		{
			selfBanner.Show(true, "Failed");
		}
		
		
		Advertisement.ShowBanner1();
		Advertisement.showAdAfterClick();
	}
	
	public void Hide ()
	{
		visible = false;
		
		if (selfBanner)
		{
			selfBanner.Hide();
		}
		
		Advertisement.HideBanner1();
		Advertisement.HideBanner2();
	}
	
}
