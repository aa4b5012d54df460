/*
 * Gives a clicked object a quick pop: it grows, then shrinks back to the scale it had in Awake.
 */
using UnityEngine;

public class ButtonScalingAnimation : MonoBehaviour {
	
	private Vector3 scaleValue;
	
	private Vector3 newScaleValue;
	
	private GameObject ParentObject;	
	
	
	// Use this for initialization
	void Awake () {
		// Store a reference to the current objects scale
		scaleValue = this.transform.localScale;
		
		// Check if the sprite renderer is missing
		if(!GetComponent<SpriteRenderer>()){
			
			// Without a SpriteRenderer, x and y grow by 0.021 (1 becomes 1.021); with one, they
			// grow by 0.053. The depth stays as it is.
			newScaleValue = scaleValue + new Vector3(0.021f,0.021f,0f);
			
		}
		else{
			
			newScaleValue = scaleValue + new Vector3(0.053f,0.053f,0f);
			
		}
		
	}
	
	/// <summary>
	/// Unity calls this only for objects with a collider; the shrink starts 0.05 s into the 0.1 s
	/// grow.
	/// </summary>
	void OnMouseDown(){
		// Scale the butt to new Scale
		iTween.ScaleTo(gameObject,iTween.Hash("scale",newScaleValue,"time",0.1f, "easetype", iTween.EaseType.easeOutBack));
		
		// Scale the butt to original Scale
		iTween.ScaleTo(gameObject,iTween.Hash("scale",scaleValue,"time",0.1f, "delay", 0.05f, "easetype", iTween.EaseType.linear));
		
	}
}
