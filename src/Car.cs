using UnityEngine;

public class Car {
	/// <summary>
	/// 1 forward, -1 reverse; the gearbox flips it.
	/// </summary>
	public static int GEAR_ID = 1;
}
