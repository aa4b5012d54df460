/*
 * Downloads an image from a URL on a coroutine and raises OnLoad with the texture, or with null if
 * the request reports an error.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class WWWTextureLoader : MonoBehaviour {
	

	public event Action<Texture2D> OnLoad = delegate{};
	private string _url;

	public static WWWTextureLoader Create() {
		return new GameObject("WWWTextureLoader").AddComponent<WWWTextureLoader>();
	}

	public void LoadTexture(string url) {
		_url = url;
		// The coroutine waits for the download, so handlers added right after this call still get
		// the result.
		StartCoroutine(LoadCoroutine());
	}

	IEnumerator LoadCoroutine() {
		WWW www = new WWW(_url);
		yield return www;
		
		if(www.error == null) {
			OnLoad(www.texture);
		}  else {
			OnLoad(null);
		}
		
	}



}
