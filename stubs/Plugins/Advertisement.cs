// Stand-in of the ad network's plug-in: banners and interstitials are printed with their unit ids, nothing is shown.
using UnityEngine;

public static class Advertisement
{
	public static int AD_HEIGHT;
	public static int banner1Height;
	public static int banner2Height;
	public static int addType;

	public static void ShowBanner1() { Debug.Log("[ad] show banner 1 " + Settings.getBannerAdId()); }

	public static void ShowBanner2() { Debug.Log("[ad] show banner 2 " + Settings.getBannerAdId()); }

	public static void HideBanner1() { Debug.Log("[ad] hide banner 1"); }

	public static void HideBanner2() { Debug.Log("[ad] hide banner 2"); }

	public static void showAd() { Debug.Log("[ad] interstitial " + Settings.getInterAdId()); }

	public static void showAdAfterClick() { Debug.Log("[ad] interstitial after click " + Settings.getInterAdId()); }
}
