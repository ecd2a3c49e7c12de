using UnityEngine;

/// <summary>
/// Base for HUD screens, carrying the GUI depth used to order drawing.
/// </summary>
public class HUD_Settings : MonoBehaviour {
	public int depth = 0;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
