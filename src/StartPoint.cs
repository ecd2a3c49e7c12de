using UnityEngine;

/// <summary>
/// Moves the car onto this marker horizontally but keeps the car's own height, so it is not dropped
/// into the ground.
/// </summary>
public class StartPoint : MonoBehaviour {
	public GameObject car;
	// Use this for initialization
	void Start () {
		car.transform.position =  new Vector3(transform.position.x, car.transform.position.y, transform.position.z);
		// Rotate adds to the car's current heading rather than setting it.
		car.transform.Rotate (new Vector3 (0, 1, 0), transform.eulerAngles.y);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
