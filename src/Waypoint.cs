/*
 * A spinning marker: the first trigger entry by anything not named Cube advances the compass and
 * destroys the marker; the flag blocks a second advance before Destroy takes effect.
 */
using UnityEngine;

public class Waypoint : MonoBehaviour {

	public Compass compass;

	bool destroy;

	const float speed = 90F;
	private GameObject child;

	// Use this for initialization
	void Start () {
		child = GetComponentInChildren<Renderer>().gameObject;
		child.renderer.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {	
	}
	
	void FixedUpdate() {
		child.transform.Rotate(0, speed * Time.deltaTime, 0);
	}

	void OnTriggerEnter (Collider other) {
		if(destroy == true) return;

		if(other.gameObject.name == "Cube") return;

		destroy = true;
		
		compass.SetNextWeyPoint();
		
		Destroy(gameObject);
		Destroy(this);
	}
}
