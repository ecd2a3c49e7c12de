using UnityEngine;

public class AmbulanceFlash : MonoBehaviour {
	public GameObject redColor;
	public GameObject whiteColor;
	// Use this for initialization
	void Start () {
		whiteColor.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private int flashCounter;
	void FixedUpdate(){
		flashCounter ++;
		// At the fixed step rate, swaps red and white every 25 physics steps; the two stay
		// opposite as white starts hidden.
		if (flashCounter % 25 == 0) {
			redColor.SetActive (!redColor.activeSelf);
			whiteColor.SetActive (!whiteColor.activeSelf);
		}
		// Resetting keeps the counter from growing without end.
		if (flashCounter > 1000) {
			flashCounter = 0;
		}
	}
}
