/*
 * Loading spinner: turns three degrees per frame and cycles dots after "Loading" while the
 * background fades in.
 */
using UnityEngine;

public class loadRotater : MonoBehaviour {
	public	GameObject bg;
	public TextMesh loadingTxt;
	
	void Awake()
	{
		loadingTxt.text="Loading.";
		iTween.FadeFrom(bg,iTween.Hash("a",0,"time",2,"delay",1));
		InvokeRepeating("loadingprogress",1f,0.5f);
	}
	void Update () {
		
		transform.Rotate(Vector3.back*3);
		
	}
	void loadingprogress()
	{
		loadingTxt.text+=".";
		// The text grows from 8 to 11 characters and is then reset, so "Loading..." is the longest
		// text shown.
		if(loadingTxt.text.Length>10)
		{
			loadingTxt.text="Loading.";
		}
	}
}
