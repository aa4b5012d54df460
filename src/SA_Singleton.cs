/*
 * Gives each derived component type one shared instance: Instance returns the cached one, else
 * finds one in the scene, else creates a GameObject named after the type.
 */
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour  {
	
	private static T _instance;

	protected SA_Singleton () {}

	private static bool applicationIsQuitting = false;
	
	[System.ObsoleteAttribute("instance is deprectaed, plase use Instance instaed")]
	public static T instance {
		get { return SA_Singleton<T>.Instance; }
	}
	
	
	public static T Instance {
		get {
			
			
			// Once the application quits, this flag stays set and Instance returns null.
			if (applicationIsQuitting) {
				return null;
			}
			
			
			if(_instance == null) {
				_instance = FindObjectOfType(typeof(T))as T;
				if(_instance == null) {
					_instance = new GameObject().AddComponent<T>();
					_instance.gameObject.name = _instance.GetType().Name;
				} 
			}
			
			return _instance; 
		}
	}
	
	public static bool HasInstance {
		get {
			return !IsDestroyed;
		}
	}

	public static bool IsDestroyed {
		get {
			// This checks only the cached reference, so a scene object that Instance has not yet
			// fetched counts as absent.
			if(_instance == null) {
				return true;
			}
			return false;
		}
	}
	
	
	// Make sure the instance isn't referenced anymore when the user quit, just in case.
	protected virtual void OnDestroy () {
		_instance = null;

	}

	protected virtual void OnApplicationQuit() {
		_instance = null;
		applicationIsQuitting = true;
	}
}
