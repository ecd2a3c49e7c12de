using UnityEngine;

/// <summary>
/// Holds the level's waypoints; the level is complete once the last one is taken.
/// </summary>
public class Compass : MonoBehaviour {
	public Waypoint[] waypoints;
	
	private int taken = 0;
	
	public void SetNextWeyPoint()
	{
		taken++;
		if (taken >= waypoints.Length)
			LevelCore.ShowEndLevel();
	}
}
