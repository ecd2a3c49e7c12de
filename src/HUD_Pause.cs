/*
 * Shows and hides the pause panel, switching the siren, the ad banners and an optional
 * AdvancedSelfBanner on the same object along with the inherited visible flag.
 */
using UnityEngine;

public class HUD_Pause : HUD_Pause_Settings {
	private AdvancedSelfBanner selfBanner;
	
	void Start () {
	
		
		CalculateRects();
		selfBanner = gameObject.GetComponent<AdvancedSelfBanner>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void FixedUpdate () {
	
		if (!visible)
			return;
		
		// The layout is recomputed while the panel is visible, so it follows changes in screen
		// size.
		CalculateRects();
	}
	
	public void Show() {
		visible = true;
		SoundClass.PauseCarSiren();
		Advertisement.showAdAfterClick();
		Advertisement.ShowBanner1();
		if (selfBanner) {
			
			
			selfBanner.Show(true, "Pause");
		}
	}
	public void Hide() {
		visible = false;
		if (GlobalSettings.GAME_ID == GlobalSettings.BLOCKY_BUS)
			SoundClass.StartCarSiren();
		Advertisement.HideBanner1();
		Advertisement.HideBanner2();
		if (selfBanner )
			selfBanner.Hide();
	}
	
}
