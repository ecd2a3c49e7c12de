using UnityEngine;

public class RadarStarter : MonoBehaviour {

	public GameObject radar;

	// Use this for initialization
	void Start () {
		// Switches the radar on when the scene starts.
		radar.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
