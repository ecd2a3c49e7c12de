using UnityEngine;

public class CarObstacle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnCollisionEnter( Collision col ){
		// Like a pedestrian, but the failed screen shows the third icon.
		if(col.gameObject.name == "Car")
		{
			LevelCore.FAIL_TYPE = 2;
			LevelCore.ShowFailedLevel(Vector3.zero);
		}
	}
}
