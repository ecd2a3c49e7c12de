using UnityEngine;

/// <summary>
/// The collision handler is empty, so this component reacts to nothing.
/// </summary>
public class CarObstacle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnCollisionEnter( Collision col ){
	}
}
