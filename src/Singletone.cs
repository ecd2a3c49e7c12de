/*
 * Each subclass gets a lazily resolved instance: the first read finds an existing T in the scene,
 * or creates a GameObject named after T.
 */
using UnityEngine;

public abstract class Singletone<T> : EventDispatcher where T : MonoBehaviour {
	
	private static T _instance;
	
	protected Singletone() {
	
	}
	
	public static T instance {
		get {
			
			if (_instance == null) {
				
				_instance = FindObjectOfType(typeof (T)) as T;
				
				if (_instance == null) {
					
					_instance = new GameObject().AddComponent<T>();
					_instance.gameObject.name = _instance.GetType().Name;
					
				}
			}
			return _instance;
		}
	}
	
	/// <summary>
	/// Reads only the cached field and does no search. Unity's null check also counts a destroyed
	/// instance as null.
	/// </summary>
	public static bool IsDestroyed {
		get {
			
			if (_instance == null) {
				return true;
			}
			
			return false;
			
		}	
	}
	
}
