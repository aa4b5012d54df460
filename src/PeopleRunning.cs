/*
 * Moves the object along its local forward axis for 30 seconds, then flips its Y rotation and
 * moves it backward for 10 seconds, repeating forever through chained Invoke calls begun in Start.
 */
using UnityEngine;

public class PeopleRunning : MonoBehaviour 
{
	public bool Is_MoveFront;
	public bool Is_MoveBack;
	
	// Use this for initialization
	void Start ()
	{
		Invoke ("ONForward", 0.0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Is_MoveFront == true)
		ForwardMove ();
		else if(Is_MoveBack == true)
		BackwardMove ();
	}

	void ForwardMove ()
	{
		gameObject.transform.Translate( Vector3.forward * Time.deltaTime * 2);
	}
	
	void BackwardMove ()
	{
		gameObject.transform.Translate( Vector3.back * Time.deltaTime * 2);
	}

	
	void ONForward ()
	{
		Is_MoveFront = true;
		Is_MoveBack = false;
		Invoke ("ONBack", 30.0f);
	}
	
	void ONBack ()
	{
		// Negating Y mirrors the heading on each call, so 90 becomes -90, and the rotation
		// alternates between cycles.
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y * -1,transform.localEulerAngles.z);
		Is_MoveFront = false;
		Is_MoveBack = true;
		Invoke ("ONForward", 10.0f);
	}
}
