/*
 * Drives the player dinosaur from CrossPlatformInput and the arrow keys. Each Update turns the
 * vertical axis into MoveDir, moves or turns the transform and crossfades the active model's
 * animations. It then stores the movement in DinoMovement, which DinoCollider_F uses to push what
 * it hits. Only the model at MyDino[DinoCount] is animated.
 */
using UnityEngine;

public class DinoCtrl_F : MonoBehaviour {
	public static DinoCtrl_F myScript;
	Vector3 MoveDir;
	float MoveSpeed;
	float RotateSpeed;

	public GameObject[] MyDino;
	public Vector3 DinoMovement;
	bool Is_Jump;
	public int DinoCount;

	public GameObject Sound_FootStep;
	// Use this for initialization
	void Awake()
	{
		myScript = this;
		DinoCount = 0;
		// Needs at least one entry in MyDino; only index 0 is activated here.
		MyDino[DinoCount].gameObject.SetActive(true);
	}

	void Start () 
	{
		MoveSpeed = 10;
		Is_Jump = false;
		Input.multiTouchEnabled = true;
	}

	void FootStep()
	{



	}

	// Update is called once per frame
	void Update () 
	{
		// The dinosaur's forward is its local +x. With MoveSpeed 10 and a full axis, MoveDir has
		// length 10, and the walk, run and backward calls scale it by 0.75, 1.25 and 0.5 per
		// second. Arrow keys pick the call but add no distance while the axis reads 0.
		MoveDir = CrossPlatformInput.GetAxis("Vertical") * transform.TransformDirection(Vector3.right) * MoveSpeed;

		// The upper bound holds for the Up key too, so a full axis runs without also walking.
		if( (Input.GetKey (KeyCode.UpArrow)||CrossPlatformInput.GetAxis("Vertical") > 0.1f) && CrossPlatformInput.GetAxis("Vertical")<0.9f)	
		{
			WalkForward ();
		}
		if( Input.GetKey (KeyCode.UpArrow)||CrossPlatformInput.GetAxis("Vertical") > 0.9f )	
		{
			RunForward ();
		}
		if( Input.GetKey (KeyCode.DownArrow)||CrossPlatformInput.GetAxis("Vertical") < -0.1f )	
		{
			WalkBackward ();
		}

		if( Input.GetKey (KeyCode.LeftArrow)|| CrossPlatformInput.GetAxis("Horizontal") < -0.2f)	
		{
			MoveLeft ();
		}
		if( Input.GetKey (KeyCode.RightArrow) || CrossPlatformInput.GetAxis("Horizontal") > 0.2f)		
		{
			MoveRight ();
		}

		if(Input.GetKeyDown(KeyCode.Space))
		{
			JumpUp();
			Is_Jump = true;
		}
		
		
		// Idle plays while no key is held and the vertical axis moves the dinosaur neither way.
		if(!Input.anyKey && Mathf.Abs(CrossPlatformInput.GetAxis("Vertical")) <= 0.1f)
		{
			MyDino[DinoCount].gameObject.animation.CrossFade("IdleNew",0.5f);
		}

		
		if (Input.GetMouseButtonDown (0)) 
		{
			ButtonEvent_Down (Input.mousePosition);
		}

		if(CrossPlatformInput.GetButtonDown ("Jump")) 
		{
			JumpFromButton();
		}

		// Assigned last, so the collider script sees this frame's direction; it is zero while the
		// axis rests.
		DinoMovement = MoveDir;
	}

	public void MakeIdle()
	{
		MyDino[DinoCount].gameObject.animation.CrossFade("IdleNew",0.5f);
	}

	public void JumpFromButton()
	{
		JumpUp();
		Is_Jump = true;
	}

	void ButtonEvent_Down (Vector2 Pos)
	{





	}
	
	void ButtonEvent_Up ()
	{






	}

	void WalkForward () 
	{
		transform.Translate (0.75f*MoveDir * Time.deltaTime, Space.World);
		if(! Is_Jump)
		{
			MyDino[DinoCount].gameObject.animation.CrossFade ("WalkNew");
			MyDino[DinoCount].gameObject.animation["WalkNew"].speed = 1;
		}
	}

	void RunForward () 
	{
		transform.Translate (1.25f*MoveDir * Time.deltaTime, Space.World);
		if( ! Is_Jump  &&  DinoCount != 3)
		{
			MyDino[DinoCount].gameObject.animation.CrossFade ("RunNew");
		}
	}

	void WalkBackward () 
	{
		transform.Translate (0.5f*MoveDir * Time.deltaTime, Space.World);
		MyDino[DinoCount].gameObject.animation.CrossFade ("WalkNew");
		// WalkNew plays reversed until WalkForward sets its speed back to 1.
		MyDino[DinoCount].gameObject.animation["WalkNew"].speed = -1;
	}

	void MoveLeft () 
	{
		RotateSpeed = 40;
		transform.Rotate ( new Vector3 (0, -RotateSpeed * Time.deltaTime, 0));
	}

	void MoveRight () 
	{
		RotateSpeed = 40;
		transform.Rotate ( new Vector3 (0, RotateSpeed * Time.deltaTime, 0));
	}

	/// <summary>
	/// Is_Jump blocks another jump until JumpFalse clears it a second later. The acceleration lands
	/// on the next physics step: with a 0.02 s step it adds 60 units per second upward, whatever
	/// the mass.
	/// </summary>
	void JumpUp () 
	{
		if(Is_Jump)
		{
			return;
		}
		
		gameObject.rigidbody.AddForce(Vector3.up * 3000, ForceMode.Acceleration);
		Invoke ("JumpFalse" , 1);
	}

	void JumpFalse()
	{
		Is_Jump = false;
	}

	void OnCollisionEnter(Collision obj)
	{
		// A wall gains a rigidbody on first contact, after which physics moves it.
		if(obj.gameObject.tag == "Wall" && !obj.gameObject.GetComponent<Rigidbody>())
		{
			obj.gameObject.AddComponent<Rigidbody>();
		}
	}
	public void DieAnimation()
	{
		MyDino[DinoCount].gameObject.animation.CrossFade("RunNew");
	}
}
