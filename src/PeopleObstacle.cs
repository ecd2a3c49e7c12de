using UnityEngine;

public class PeopleObstacle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision col) 
	{
		// Only the object named exactly "Car" fails the level here.
		if(col.gameObject.name == "Car")
		{ 
			// Failure kind is set before showing the failed screen.
			LevelCore.FAIL_TYPE = 1;
			LevelCore.ShowFailedLevel(Vector3.zero);
		}
	}
}
