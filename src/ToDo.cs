using UnityEngine;

/// <summary>
/// Holds no behaviour; empty Start and Update are kept as written.
/// </summary>
public class ToDo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
