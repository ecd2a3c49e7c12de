/*
 * Fails the level when the wagon touches anything outside its allow lists, and can freeze and
 * restart its own physics. Solid collisions report the first contact point, while trigger entries
 * also ignore CheckPoint and report Vector3.zero.
 */
using UnityEngine;

public class Wagon : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnCollisionEnter(Collision collision){
		// This list also ignores GhostTractor+Wagon+Hay, which the TopTruck list does not, and
		// lacks Cargo, which the TopTruck list has.
		if (collision.gameObject.name != "Pine_trunks" && 
		    collision.gameObject.name != "Barrel" && 
		    collision.gameObject.name != "Crate" && 
		    collision.gameObject.name != "Floor" && 
		    collision.gameObject.name != "Hay-bale" &&
		    collision.gameObject.name != "Flat Stones" &&
		    collision.gameObject.name != "GhostTractor+Wagon" &&
		    collision.gameObject.name != "GhostTractor+Wagon+Pine" &&
		    collision.gameObject.name != "GhostTractor+Wagon+Barrel" &&
		    collision.gameObject.name != "GhostTractor+Wagon+Create" &&
		    collision.gameObject.name != "GhostTractor+Wagon+Hay") 
		{		
			Debug.Log ("collision.gameObject.name " + collision.gameObject.name);
			LevelCore.ShowFailedLevel(collision.contacts[0].point);
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.name != "Pine_trunks" && 
		    other.gameObject.name != "Barrel" && 
		    other.gameObject.name != "Crate" && 
		    other.gameObject.name != "Floor" && 
		    other.gameObject.name != "Hay-bale" &&
		    other.gameObject.name != "Flat Stones" &&
		    other.gameObject.name != "GhostTractor+Wagon" &&
		    other.gameObject.name != "GhostTractor+Wagon+Pine" &&
		    other.gameObject.name != "GhostTractor+Wagon+Barrel" &&
		    other.gameObject.name != "GhostTractor+Wagon+Create" &&
		    other.gameObject.name != "CheckPoint" &&
		    other.gameObject.name != "GhostTractor+Wagon+Hay") 
		{		
			Debug.Log ("other.gameObject.name " + other.gameObject.name);
			LevelCore.ShowFailedLevel(Vector3.zero);
		}
	}

	private Vector3 savedVelocity;
	private Vector3 savedAngularVelocity;

	/// <summary>
	/// Pause must run before Resume: the velocities saved here are what Resume adds back, and a
	/// kinematic body is no longer moved by forces or gravity.
	/// </summary>
	public void Pause()
	{
		savedVelocity = rigidbody.velocity;
		savedAngularVelocity = rigidbody.angularVelocity;
		rigidbody.isKinematic = true;
	}
	
	public void Resume()
	{
		rigidbody.isKinematic = false;
		// VelocityChange applies the saved vectors at once, ignoring mass.
		rigidbody.AddForce(savedVelocity, ForceMode.VelocityChange);
		rigidbody.AddTorque(savedAngularVelocity, ForceMode.VelocityChange);
	}
}
