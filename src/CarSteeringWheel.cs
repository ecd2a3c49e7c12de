using UnityEngine;

public class CarSteeringWheel : MonoBehaviour {

	public float extraAngle;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void FixedUpdate(){
		// Steering value is scaled by 180 degrees; 0.5 turns the wheel 90 degrees plus extraAngle.
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, HUD_SteerWheel.GetAngle() * 180 + extraAngle, transform.localEulerAngles.z);
	}
}
