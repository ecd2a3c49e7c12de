using UnityEngine;

public class GameSettings {
	public static bool MORE_CAR = false;
	public static int SELECTED_LEVEL_ID;
	/// <summary>
	/// 0 wheel, 1 touch buttons, 2 tilt; set by the steering menu.
	/// </summary>
	public static int STEERING_TYPE = 0;
	public static bool TIME_TRIAL = false;
}
