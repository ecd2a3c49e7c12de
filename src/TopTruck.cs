/*
 * Fails the level when the truck top collides with anything not on an allow list of cargo, floor
 * and ghost tractor names, logging every collision name first.
 */
using UnityEngine;

public class TopTruck : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter(Collision collision){
		
		Debug.Log ("OnCollisionEnter " + collision.gameObject.name);
		// Names must match exactly, so a renamed copy, such as one with the (Clone) suffix that
		// Instantiate adds, counts as a hit; the failure is placed at the first contact point.
		if (collision.gameObject.name != "Pine_trunks" && 
		    collision.gameObject.name != "Barrel" && 
		    collision.gameObject.name != "Crate" && 
		    collision.gameObject.name != "Hay-bale" &&
		    collision.gameObject.name != "Floor" &&
		    collision.gameObject.name != "Flat Stones" &&
		    collision.gameObject.name != "GhostTractor+Wagon" &&
		    collision.gameObject.name != "GhostTractor+Wagon+Pine" &&
		    collision.gameObject.name != "GhostTractor+Wagon+Barrel" &&
		    collision.gameObject.name != "GhostTractor+Wagon+Create" &&
		    collision.gameObject.name != "Cargo") 
			{					
				LevelCore.ShowFailedLevel(collision.contacts[0].point);
			}
	}


}
