using UnityEngine;

public class GlobalSettings : MonoBehaviour {

	public static int WINTER = 1;
	public static int TRACTOR = 2;
	public static int FARM4x4 = 3;

	public static int BLOCKY_BUS = 401;
	public static int BLOCKY_AMBULANCE = 402;
	public static int BLOCKY_GARBAGE = 403;

	/// <summary>
	/// Game IDs start at BLOCKY_BUS, 401; declared after it, since static fields are set in textual order.
	/// </summary>
	public static int GAME_ID = BLOCKY_BUS;
	public static int GAME_AD_ID = BLOCKY_BUS;

	public static int REAL_BUS = 500;
	public static int REAL_TAXI = 501;
	// Use this for initialization
	void Start () {}

	// Update is called once per frame
	void Update () {
	
	}
}
