/*
 * Loading scene: loads the scene named in levelName, set by whoever sent the player here.
 */
using UnityEngine;

public class Loading_RS : MonoBehaviour {
	public static string levelName;

	void Start () {
		Application.LoadLevel (levelName);
	}
}
