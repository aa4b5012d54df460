/*
 * Moves and animates the player's dinosaur from keyboard keys and CrossPlatformInput axes, and
 * publishes its movement vector for each frame. Awake activates the model chosen by the
 * SelectedDino pref. Update, unless GameTimerHandler reports a failed level, builds MoveDir from
 * the vertical axis, applies the walk, run, back and turn steps and handles jumps. It then copies
 * MoveDir into DinoMovement, which DinoCollider uses as its push.
 */
using UnityEngine;

public class DinoController : MonoBehaviour {

	public static DinoController myScript ;

	Vector3 MoveDir ;
	float MoveSpeed , RotateSpeed ;

	public GameObject[] MyDino ;
	public Vector3 DinoMovement;

	bool Is_Jump ;

	public int DinoCount;

	public GameObject Sound_FootStep ;

	public void setJumpStats(bool jumpStats){
		Is_Jump = jumpStats;
	}

	bool getJumpStats(){
		return Is_Jump;
	}

	void Awake () {
		myScript = this ;

		// The stored selection counts from 1; it must be between 1 and MyDino.Length for this
		// index to be valid.
		DinoCount = PlayerPrefs.GetInt(MyGameprefs.SelectedDino) - 1 ;

		MyDino[DinoCount].gameObject.SetActive (true);

	}
	
	void Start () {
	
		MoveSpeed = 10f ;
		Is_Jump = false ;
		Input.multiTouchEnabled = true ;
	}

	void FootStep(){
		Sound_FootStep.audio.Play();
	}



	void Update () {
	
		if(GameTimerHandler.myScript.Is_LevelFail){
			return ;
		}

		// The vertical axis scales the dinosaur's local right direction, so that direction is its
		// forward; a negative axis already points MoveDir backward, and the move methods only
		// scale it.
		MoveDir = CrossPlatformInput.GetAxis("Vertical") * transform.TransformDirection(Vector3.right) * MoveSpeed;

		// The upper bound holds for the up arrow too, so a full axis runs without also walking.
		if((Input.GetKey(KeyCode.UpArrow) || CrossPlatformInput.GetAxis("Vertical") > 0.1f) && CrossPlatformInput.GetAxis("Vertical") < 0.9f){

			WalkForward();
			if(!Sound_FootStep.audio.isPlaying){
				Invoke("FootStep" , 0.1f);
			}
		}

		if(Input.GetKey(KeyCode.UpArrow) || CrossPlatformInput.GetAxis("Vertical") > 0.9f){
			RunForward();
		}



		if(Input.GetKey(KeyCode.DownArrow) || CrossPlatformInput.GetAxis("Vertical") < -0.1f){
			WalkBackward();
		}

		if(Input.GetKey(KeyCode.LeftArrow) || CrossPlatformInput.GetAxis("Horizontal") < -0.2f){
			MoveLeft();
		}

		if(Input.GetKey(KeyCode.RightArrow) || CrossPlatformInput.GetAxis("Horizontal") > 0.2f){
			MoveRight();
		}


		// JumpUp tests Is_Jump before the flag is set here, so the first press jumps and later
		// presses are ignored until JumpFalse clears the flag.
		if(Input.GetKeyDown(KeyCode.Space)){
			JumpUp();
			Is_Jump = true ;
		}





		// Idle only while the vertical axis moves the dinosaur neither way.
		if(!Input.anyKey && Mathf.Abs(CrossPlatformInput.GetAxis("Vertical")) <= 0.1f){
			MyDino[DinoCount].gameObject.animation.CrossFade("IdleNew", 0.5f);
		}

		if(Input.GetMouseButtonDown(0)){
			ButtonEvent_Down(Input.mousePosition);
		}

		if(CrossPlatformInput.GetButtonDown("Jump")){
			JumpFromButton();
		}


		// Assigned last so that DinoCollider's pushes use this frame's movement.
		DinoMovement = MoveDir ;

	}












	public void MakeIdle(){
		MyDino[DinoCount].gameObject.animation.CrossFade("IdleNew", 0.5f);
	}

	public void JumpFromButton(){
		JumpUp();
		Is_Jump = true ;
	}



	void ButtonEvent_Down(Vector2 Pos){
		



	}
	void ButtonEvent_Up(){
		
		
		

	}




	/// <summary>
	/// Moves at 0.75 of MoveDir: with the axis at 0.5 that is 0.5 × 10 × 0.75 = 3.75 units a
	/// second. During a jump the dinosaur still moves but its animation is left unchanged.
	/// </summary>
	void WalkForward(){
		this.transform.Translate((0.75f) * MoveDir * Time.deltaTime , Space.World);
		if(!Is_Jump){
			MyDino[DinoCount].gameObject.animation.CrossFade("WalkNew");
			MyDino[DinoCount].gameObject.animation["WalkNew"].speed = 1f ;
		}
	}

	void RunForward(){
		this.transform.Translate((1.25f) * MoveDir * Time.deltaTime , Space.World);
		// Dinosaur index 3 keeps its current animation instead of switching to the run clip.
		if(!Is_Jump && (DinoCount != 3)){
			MyDino[DinoCount].gameObject.animation.CrossFade("RunNew");
	}
		else{
		}
	}


	void WalkBackward(){
		this.transform.Translate((0.5f) * MoveDir * Time.deltaTime , Space.World);
		MyDino[DinoCount].gameObject.animation.CrossFade("WalkNew");
		// A negative speed plays the walk clip in reverse; WalkForward sets it back to 1.
		MyDino[DinoCount].gameObject.animation["WalkNew"].speed = -1f ;
	}

	void MoveLeft(){
		// Turns at 40 degrees a second about the vertical axis.
		RotateSpeed = 40f ;
		this.transform.Rotate( new Vector3(0f , -RotateSpeed * Time.deltaTime, 0f));
	}

	void MoveRight(){
		RotateSpeed = 40f ;
		this.transform.Rotate( new Vector3(0f , RotateSpeed * Time.deltaTime, 0f));
	}


	public void JumpStats(){
		Is_Jump = getJumpStats();
	}

	public void JumpUp(){
		if(Is_Jump){
			return ;
		}

		// Because this is an impulse, the jump height depends on the Rigidbody's mass; the
		// one-second timer is the only thing here that allows jumping again.
		this.gameObject.rigidbody.AddForce(Vector3.up * 3000f , ForceMode.Impulse );
		Invoke("JumpFalse" , 1f);
	}

	void JumpFalse(){
		Is_Jump = false ;

	}





	void OnCollisionEnter (Collision obj) {

		// A wall gets a Rigidbody on its first contact, so physics moves it from then on; later
		// contacts leave it unchanged.
		if(obj.gameObject.tag == "Wall"){
			if(obj.gameObject.GetComponent<Rigidbody>() == null){
				obj.gameObject.AddComponent<Rigidbody>();
			}
		}

	}








	public void DieAnimation(){
		MyDino[DinoCount].gameObject.animation.CrossFade("RunNew");
	}




}
