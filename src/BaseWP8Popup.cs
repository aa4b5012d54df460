/*
 * Plain component that carries only a popup's title and message text.
 */
using UnityEngine;

public class BaseWP8Popup : MonoBehaviour {
	public string title;
	public string message;
}
