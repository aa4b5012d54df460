/*
 * Scores and knocks over the city props the dinosaur runs into, and tracks progress toward the
 * level's per-category targets. OnCollisionEnter picks a branch by the struck object's tag. A
 * branch acts only if the object has no Rigidbody yet; it then adds points, raises a category
 * counter and, while that counter is still within the CityTaskScript target, raises
 * TargetCountDone. ForceObj does the shared work: it runs TargetCheck, plays the hit sound, gives
 * the object a temporary pushed Rigidbody, retags it "SecondHit" and saves the score. TargetCheck
 * sets Is_LeveComplete once every counter meets its target.
 */
using UnityEngine;

public class DinoCollider : MonoBehaviour {

	/// <summary>
	/// Set in Awake so other scripts can reach this instance without a lookup; if several exist,
	/// the last one to wake is the one stored.
	/// </summary>
	public static DinoCollider myScript;

	/// <summary>
	/// Running hit counts per category for this level, each compared against the matching
	/// CityTaskScript target; all three tree tags add to Count_Tree.
	/// </summary>
	public int Count_Hydrant ;
	public int Count_ElectroBox ;
	public int Count_Tree ;
	public int Count_MailBox ;
	public int Count_HouserTrailer ;
	public int Count_Vehicles ;
	public int Count_Streetlight ;
	public int Count_People ;
	public int Count_Dumpster ;
	public int Count_Electricpole ;

	/// <summary>
	/// Each scoring branch adds to this before calling ForceObj, so the displayed and saved value
	/// already includes the current hit.
	/// </summary>
	public int ScoreInGame ;

	public bool Is_LeveComplete ;

	public GUIText Text_ScoreInGame ;


	public GameObject BloodPart ;
	/// <summary>
	/// Holds only the most recent blood effect; earlier clones stay parented to their victims.
	/// </summary>
	GameObject BloodClone ;

	/// <summary>
	/// Each sound object is played through its audio component, so it needs an AudioSource
	/// attached.
	/// </summary>
	public GameObject Sound_HumanSmash ;
	public GameObject Sound_Finish ;
	public GameObject Sound_Hits ;
	public GameObject Sound_Human ;
	public GameObject Sound_Car;

	void Awake () {
		myScript = this ;
	}
	
	void Start () {

	}

	void Update () {

	}

	/// <summary>
	/// The tag tests are separate ifs, not else-ifs, so a later test can see a tag changed earlier
	/// in the same call. ForceObj retags a hit object to "SecondHit", and the SecondHit branch at
	/// the end then matches it, but skips it because the object now has a Rigidbody. Once the timed
	/// Destroy removes that Rigidbody, the next touch takes the SecondHit branch and pushes the
	/// object again without adding points.
	/// </summary>
	void OnCollisionEnter (Collision Obj){

		if((Obj.gameObject.tag == "Hydrant")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				Count_Hydrant++;
				ScoreInGame = ScoreInGame + 5;
				ForceObj(100f , Obj.gameObject);

				// With a target of 3, hits one to three raise TargetCountDone and a fourth does
				// not; a target of 0 leaves the category untracked.
				if((CityTaskScript.myScript.Count_Hydrant > 0) && (Count_Hydrant <= CityTaskScript.myScript.Count_Hydrant)){
					CityTaskScript.myScript.TargetCountDone ++ ;
				}
			
				print("Count  Hydrant : " + Count_Hydrant);
			}
			// Runs even when the object already has a Rigidbody, so every touch of a tracked
			// category refreshes CityTaskScript, whether or not it counted.
			CityTaskScript.myScript.trayElements();


		}

	
		if((Obj.gameObject.tag == "ElectroPole")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				Count_Electricpole++ ;
				ScoreInGame = ScoreInGame + 10;
				ForceObj(150f , Obj.gameObject);

				if((CityTaskScript.myScript.Count_Electricpole > 0) && (Count_Electricpole<= CityTaskScript.myScript.Count_Electricpole)){
					CityTaskScript.myScript.TargetCountDone ++ ;
				}
			}
			CityTaskScript.myScript.trayElements();
		}

	

		// This tag and the other untracked ones below only add points and get pushed; they have no
		// counter and no target.
		if((Obj.gameObject.tag == "WoodFench")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				ScoreInGame = ScoreInGame + 2;
				ForceObj(50f , Obj.gameObject);

			}


		}

		if((Obj.gameObject.tag == "StreetLight")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				Count_Streetlight++;
				ScoreInGame = ScoreInGame + 4;
				ForceObj(100f , Obj.gameObject);

				if((CityTaskScript.myScript.Count_StreetLight > 0) && (Count_Streetlight<= CityTaskScript.myScript.Count_StreetLight)){
					CityTaskScript.myScript.TargetCountDone ++ ;
				}
			}
			CityTaskScript.myScript.trayElements();


		}
		if((Obj.gameObject.tag == "MailBox")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				Count_MailBox++ ;
				ScoreInGame = ScoreInGame + 2;
				ForceObj(50f , Obj.gameObject);

				if((CityTaskScript.myScript.Count_MailBox > 0) && (Count_MailBox <= CityTaskScript.myScript.Count_MailBox)){
					CityTaskScript.myScript.TargetCountDone ++ ;
				}
			}
			CityTaskScript.myScript.trayElements();


		}

		if((Obj.gameObject.tag == "Tree_Palm")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				Count_Tree++ ;
				ScoreInGame = ScoreInGame + 5;
				ForceObj(50f , Obj.gameObject);
				if((CityTaskScript.myScript.Count_Tree > 0) && (Count_Tree <= CityTaskScript.myScript.Count_Tree)){
					CityTaskScript.myScript.TargetCountDone ++ ;
				}
			
			}
			CityTaskScript.myScript.trayElements();


		}



		// The tree variants share Count_Tree and the tree target but differ in points (palm 5, big
		// 7, tall 8, fat 10) and in push strength.
		if((Obj.gameObject.tag == "Tree_Big")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				Count_Tree++ ;
				ScoreInGame = ScoreInGame + 7;
				ForceObj(15f, Obj.gameObject);
				if((CityTaskScript.myScript.Count_Tree > 0) && (Count_Tree <= CityTaskScript.myScript.Count_Tree)){
					CityTaskScript.myScript.TargetCountDone ++ ;
				}
			
			}
			CityTaskScript.myScript.trayElements();


		}


		if((Obj.gameObject.tag == "Tree_Tall")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				ScoreInGame = ScoreInGame + 8;
				Count_Tree++ ;
				ForceObj(20f , Obj.gameObject);
				if((CityTaskScript.myScript.Count_Tree > 0) && (Count_Tree <= CityTaskScript.myScript.Count_Tree)){
					CityTaskScript.myScript.TargetCountDone ++ ;
				}
			
			
			}
			CityTaskScript.myScript.trayElements();


		}

		if((Obj.gameObject.tag == "Tree_Fat")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				Count_Tree++ ;
				ScoreInGame = ScoreInGame + 10;
				ForceObj(17f , Obj.gameObject);
				if((CityTaskScript.myScript.Count_Tree > 0) && (Count_Tree <= CityTaskScript.myScript.Count_Tree)){
					CityTaskScript.myScript.TargetCountDone ++ ;
				}
			
			}
			CityTaskScript.myScript.trayElements();


		}

		if((Obj.gameObject.tag == "Home_Container")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				ScoreInGame = ScoreInGame + 15;
				Count_HouserTrailer++ ;
				ForceObj(15f , Obj.gameObject);
				if((CityTaskScript.myScript.Count_HouseTrailer > 0) && (Count_HouserTrailer <= CityTaskScript.myScript.Count_HouseTrailer)){
					CityTaskScript.myScript.TargetCountDone ++ ;
				}

			}
			CityTaskScript.myScript.trayElements();

		}






		if((Obj.gameObject.tag == "Dumpster")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				Count_Dumpster++;
				ScoreInGame = ScoreInGame + 5;
				ForceObj(25f , Obj.gameObject);
				if((CityTaskScript.myScript.Count_Dumpster > 0) && (Count_Dumpster <= CityTaskScript.myScript.Count_Dumpster)){
					CityTaskScript.myScript.TargetCountDone ++ ;
				}
			
			}
			CityTaskScript.myScript.trayElements();


		}

		




		if((Obj.gameObject.tag == "GarbageCan")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				ScoreInGame = ScoreInGame + 3;
				ForceObj(30f, Obj.gameObject);
	
			}


		}

		if((Obj.gameObject.tag == "GarbageBag")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				ScoreInGame = ScoreInGame + 3;
				ForceObj(45f , Obj.gameObject);

			}


		}

		if((Obj.gameObject.tag == "Electric_Boxes")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				Count_ElectroBox++;
				ScoreInGame = ScoreInGame + 5;
				ForceObj(45f , Obj.gameObject);
				if((CityTaskScript.myScript.Count_ElectrcBox > 0) && (Count_ElectroBox <= CityTaskScript.myScript.Count_ElectrcBox)){
					CityTaskScript.myScript.TargetCountDone ++ ;
				}
			}
			CityTaskScript.myScript.trayElements();

		}
		if((Obj.gameObject.tag == "RoadBarrier")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){

				ScoreInGame = ScoreInGame + 3;
				ForceObj(45f , Obj.gameObject);
			}
		}

		if((Obj.gameObject.tag == "Chair_Wood")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				ScoreInGame = ScoreInGame + 3;
				ForceObj(60f , Obj.gameObject);

			}


		}
		if((Obj.gameObject.tag == "Bench")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				ScoreInGame = ScoreInGame + 4;
				ForceObj(30f, Obj.gameObject);

			}


		}
		if((Obj.gameObject.tag == "Box_Paper")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				ScoreInGame = ScoreInGame + 3;
				ForceObj(50f , Obj.gameObject);

			}


		}

		if((Obj.gameObject.tag == "Fench_Iron")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				ScoreInGame = ScoreInGame + 5;
				ForceObj(60f , Obj.gameObject);

			}


		}



		if((Obj.gameObject.tag == "House")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){

			}


		}





		if((Obj.gameObject.tag == "Vehicle")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				// A vehicle must have an Animator, which is disabled before the push so its
				// animation stops.
				Sound_Car.audio.Play();
				ScoreInGame = ScoreInGame + 20;
				Count_Vehicles++ ;
				Obj.gameObject.GetComponent<Animator>().enabled = false ;
				ForceObj(60f , Obj.gameObject);
				if((CityTaskScript.myScript.Count_Vehicles > 0) && (Count_Vehicles <= CityTaskScript.myScript.Count_Vehicles)){
					CityTaskScript.myScript.TargetCountDone ++ ;
				}
			}
			CityTaskScript.myScript.trayElements();

		}
		// Old vehicles score and sound like cars but have no counter, so they never advance a
		// target.
		if((Obj.gameObject.tag == "VehicleOld")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				Sound_Car.audio.Play();
				ScoreInGame = ScoreInGame + 15;
				ForceObj(60f , Obj.gameObject);
			}
		}






		// People are not passed to ForceObj. This branch adds no Rigidbody and skips the saved
		// level score; it retags the person so a later touch scores nothing, and runs TargetCheck.
		if((Obj.gameObject.tag == "People")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
			{

				// PeopleRunning is optional, but an Animator is required; its CurrentAnimation
				// parameter is set to 2.
				if(Obj.gameObject.GetComponent<PeopleRunning>() != null){
					Obj.gameObject.GetComponent<PeopleRunning>().enabled = false ;
				}
				Obj.gameObject.GetComponent<Animator>().SetInteger("CurrentAnimation" , 2);

				ScoreInGame = ScoreInGame + 25;
				// Updated here because this branch does not pass through ForceObj, which normally
				// refreshes the score text.
				Text_ScoreInGame.text = ScoreInGame.ToString();
				Sound_Human.audio.Play();

				// Spawned at the world origin, then parented and zeroed locally so it sits at the
				// person's pivot and moves with them.
				BloodClone = Instantiate(BloodPart , Vector3.zero , Quaternion.identity) as GameObject ;
				BloodClone.transform.parent = Obj.gameObject.transform ;
				BloodClone.transform.localPosition = Vector3.zero ;
				BloodClone.gameObject.SetActive(true);

				Count_People++ ;

				if((CityTaskScript.myScript.Count_People > 0) && (Count_People <= CityTaskScript.myScript.Count_People )){
					CityTaskScript.myScript.TargetCountDone ++ ;
				}
				Obj.gameObject.tag = "Untagged" ;
				if(PlayerPrefs.GetInt(MyGameprefs.GameMode) != 1){
					TargetCheck();
				}


			}
			CityTaskScript.myScript.trayElements();



		}


		// Pushes again with a fixed force; ForceObj re-saves the unchanged score and reruns
		// TargetCheck.
		if((Obj.gameObject.tag == "SecondHit")){
			if(Obj.gameObject.GetComponent<Rigidbody>() == null){
				ForceObj(60f , Obj.gameObject);
			}
		}







	}

	/// <summary>
	/// The force is DinoMovement times speed. With the vertical axis at 1, DinoMovement has length
	/// 10, so a hydrant (speed 100) gets a force of 1000 along the dinosaur's heading; while the
	/// dinosaur stands still the push is zero. Destroy removes only the Rigidbody after 3 seconds,
	/// which leaves the object where it landed, tagged SecondHit.
	/// </summary>
	void ForceObj (float speed , GameObject obj){

		// In game mode 1 the completion check is skipped.
		if(PlayerPrefs.GetInt(MyGameprefs.GameMode) == 1){

		}
		else{
			TargetCheck();
		}


		Sound_Hits.audio.Play();

		obj.AddComponent<Rigidbody>();
		obj.tag = "SecondHit" ;
		obj.rigidbody.AddForce(DinoController.myScript.DinoMovement * speed);
		Destroy(obj.rigidbody , 3f);

			Text_ScoreInGame.text = ScoreInGame.ToString();
			PlayerPrefs.SetInt(MyGameprefs.LevelScore , ScoreInGame);



	}




	void AddWeight(float Weight , GameObject obj){
		obj.AddComponent<Rigidbody>();
		obj.rigidbody.mass = Weight ;
		Destroy(obj.rigidbody , 3f);

	}




	/// <summary>
	/// A category whose target is 0 always passes, so only the tracked categories decide
	/// completion; Is_LeveComplete is set here and never cleared.
	/// </summary>
	void TargetCheck(){
		if((Count_Hydrant >= CityTaskScript.myScript.Count_Hydrant) && (Count_ElectroBox >= CityTaskScript.myScript.Count_ElectrcBox) && (Count_Tree >=CityTaskScript.myScript.Count_Tree) && (Count_MailBox >= CityTaskScript.myScript.Count_MailBox) && (Count_HouserTrailer >= CityTaskScript.myScript.Count_HouseTrailer) && (Count_Vehicles >= CityTaskScript.myScript.Count_Vehicles) && (Count_Streetlight >= CityTaskScript.myScript.Count_StreetLight) && (Count_People >= CityTaskScript.myScript.Count_People) && (Count_Dumpster >= CityTaskScript.myScript.Count_Dumpster) && (Count_Electricpole >= CityTaskScript.myScript.Count_Electricpole)){
			print("Level Complete");
			print("Count  Hydrant : " + Count_Hydrant);
			Is_LeveComplete = true;

		}

	}




}
