/*
 * Turns a static lamp into a physics object when the car strikes it. The first hit from any of the
 * five car part names adds a Rigidbody and plays the crash sound; later hits only set time back to
 * 0.
 */
using UnityEngine;

public class Lamp : MonoBehaviour { 
	private int time;
	private bool colision;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


	}

	private int timeDestroy = 400;
	private int timeDestroy2 = 500;
	void FixedUpdate(){
		
	}

	void OnCollisionEnter( Collision collision) 
	{
		if(collision.gameObject.name == "Car" || 
		   collision.gameObject.name == "CarBottom" || 
		   collision.gameObject.name == "CarMask" || 
		   collision.gameObject.name == "CarRight" || 
		   collision.gameObject.name == "CarLeft")
		{
			if(!colision)
			{
				gameObject.AddComponent<Rigidbody>();
				SoundClass.PlayCrash();
			}
			else
			{
				time = 0;
			}
			colision = true;
		}
	}
}
