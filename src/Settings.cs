/*
 * Static helpers shared by all scenes: the ad unit IDs, GUI scaling against a 1920 by 1200
 * reference layout, the screen sleep setting and the level being played.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	public static float SCALE_X = 1;
	public static float SCALE_Y = 1;
	const float orginalWidth = 1920;
	const float orginalHeight = 1200;
	
	const string game4x4Real_INTERSTISIALS = "YOUR_ADMOB_4X4_REAL_INTERSTITIAL_ID";
	const string game4x4Real_BANNER = "YOUR_ADMOB_4X4_REAL_BANNER_ID";
	const string game4x4Cartoon_INTERSTISIALS = "YOUR_ADMOB_4X4_CARTOON_INTERSTITIAL_ID";
	const string game4x4Cartoon_BANNER = "YOUR_ADMOB_4X4_CARTOON_BANNER_ID";
	
	const string gameSUVDesertReal_INTERSTISIALS = "YOUR_ADMOB_SUV_DESERT_REAL_INTERSTITIAL_ID";
	const string gameSUVDesertReal_BANNER = "YOUR_ADMOB_SUV_DESERT_REAL_BANNER_ID";
	const string gameSUVDesertCartoon_INTERSTISIALS = "YOUR_ADMOB_SUV_DESERT_CARTOON_INTERSTITIAL_ID";
	const string gameSUVDesertCartoon_BANNER = "YOUR_ADMOB_SUV_DESERT_CARTOON_BANNER_ID";
	
	const string gameWarRescue_INTERSTISIALS = "YOUR_ADMOB_WAR_RESCUE_INTERSTITIAL_ID";
	const string gameWarRescue_BANNER = "YOUR_ADMOB_WAR_RESCUE_BANNER_ID";
	
	const string gameWinterRescue_INTERSTISIALS = "YOUR_ADMOB_WINTER_RESCUE_INTERSTITIAL_ID";
	const string gameWinterRescue_BANNER = "YOUR_ADMOB_WINTER_RESCUE_BANNER_ID";
	
	const string gameFarmingRescue_INTERSTISIALS = "YOUR_ADMOB_FARMING_RESCUE_INTERSTITIAL_ID";
	const string gameFarmingRescue_BANNER = "YOUR_ADMOB_FARMING_RESCUE_BANNER_ID";
	
	const string gameLumberjack_INTERSTISIALS = "YOUR_ADMOB_LUMBERJACK_INTERSTITIAL_ID";
	const string gameLumberjack_BANNER = "YOUR_ADMOB_LUMBERJACK_BANNER_ID";
	
	const string gameAnimalRescue_INTERSTISIALS = "YOUR_ADMOB_ANIMAL_RESCUE_INTERSTITIAL_ID";
	const string gameAnimalRescue_BANNER = "YOUR_ADMOB_ANIMAL_RESCUE_BANNER_ID";
	
	const string gameUAZ_INTERSTISIALS = "YOUR_ADMOB_UAZ_INTERSTITIAL_ID";
	const string gameUAZ_BANNER = "YOUR_ADMOB_UAZ_BANNER_ID";
	
	const string gameMOUNTAIN_INTERSTISIALS = "YOUR_ADMOB_MOUNTAIN_INTERSTITIAL_ID";
	const string gameMOUNTAIN_BANNER = "YOUR_ADMOB_MOUNTAIN_BANNER_ID";
	
	const string gameTRUCK_INTERSTISIALS = "YOUR_ADMOB_TRUCK_INTERSTITIAL_ID";
	const string gameTRUCK_BANNER = "YOUR_ADMOB_TRUCK_BANNER_ID";
	
	const string gameTaxi_INTERSTISIALS = "YOUR_ADMOB_TAXI_INTERSTITIAL_ID";
	const string gameTaxi_BANNER = "YOUR_ADMOB_TAXI_BANNER_ID";
	
	const string gameCubeAmbulance_INTERSTISIALS = "YOUR_ADMOB_CUBE_AMBULANCE_INTERSTITIAL_ID";
	const string gameCubeAmbulance_BANNER = "YOUR_ADMOB_CUBE_AMBULANCE_BANNER_ID";
	
	const string gameCubeBUS_INTERSTISIALS = "YOUR_ADMOB_CUBE_BUS_INTERSTITIAL_ID";
	const string gameCubeBUS_BANNER = "YOUR_ADMOB_CUBE_BUS_BANNER_ID";
	
	
	static int ACTIVE_LEVEL = -1;
	
	/// <summary>
	/// Nothing in this class reassigns these two fields, so both getters return the CubeBUS pair.
	/// </summary>
	static string INTERSTISIALS_AD_ID = gameCubeBUS_INTERSTISIALS;
	static string BANNER_AD_ID = gameCubeBUS_BANNER;
	
	public static string getInterAdId()
	{
		return INTERSTISIALS_AD_ID;
	}
	
	public static string getBannerAdId()
	{
		return BANNER_AD_ID;
	}
	
	
	public static void init()
	{
		// Keeps the screen from dimming or locking while the app runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	

	
	/// <summary>
	/// Clears the background of every button state in the current skin, so buttons draw only their
	/// text or image; GUI.skin is only usable inside OnGUI.
	/// </summary>
	public static void hideButtons()
	{
		GUI.skin.button.normal.background = null;
		GUI.skin.button.focused.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.button.active.background = null;
	}
	
	public static float getScaleX()
	{
		// The divisor is a float, so the int width is divided in floating point: a 1280 wide
		// screen gives 1280 / 1920 = 0.667.
		return Screen.width / orginalWidth;
	}
	
	public static float getScaleY()
	{
		return Screen.height / orginalHeight;
	}
	
	/// <summary>
	/// Maps a length laid out for 1920 wide onto this screen, for example 300 at 1280 wide becomes
	/// 200.
	/// </summary>
	public static float scaleX(float val)
	{
		return val * getScaleX();
	}
	
	/// <summary>
	/// Same against 1200 high, for example 300 at 600 high becomes 150.
	/// </summary>
	public static float scaleY(float val)
	{
		return val * getScaleY();
	}

	/// <summary>
	/// No range check is made here; any value is stored as given.
	/// </summary>
	public static void SetActiveLevel(int level)
	{
		ACTIVE_LEVEL = level;
	}

	/// <summary>
	/// Negative values, including the initial -1, read as level 0, so this never returns a negative
	/// index.
	/// </summary>
	public static int GetActiveLevel()
	{
		if(ACTIVE_LEVEL < 0)
			return 0;

		return ACTIVE_LEVEL;
	}
}
