/*
 * Scores what the dinosaur hits in the forest level and tracks progress toward the per-kind
 * targets on ForestTaskScript. OnCollisionEnter matches the other object's tag. A matching branch
 * adds points and counts the hit. It raises ForestTaskScript's TargetCountDone while that count is
 * within its target, retags the object "SecondHit" and calls trayElements. Objects without a
 * rigidbody go through ForceObj, which lends them one for 3 seconds and pushes them along
 * DinoCtrl_F's DinoMovement, while others are pushed directly. TargetCheck sets Is_LeveComplete
 * once all ten counters meet their targets.
 */
using UnityEngine;

public class DinoCollider_F : MonoBehaviour {
	/// <summary>
	/// Assigned in Start, so it holds this instance only after Start has run.
	/// </summary>
	public static DinoCollider_F myScript;
	/// <summary>
	/// Hit counters per kind, compared with the same-named targets on ForestTaskScript; nothing
	/// here resets them, so they keep rising past their targets.
	/// </summary>
	public int Count_Stag, Count_Zebra, Count_Tree, Count_Sheep, Count_Prasaaurolophs, Count_Ankylosaurus, Count_Stegosaurus, Count_Apatosaurus, Count_Bear, Count_Cow;
	public int ScoreInGame;
	public bool Is_LeveComplete;

	public GUIText Text_ScoreInGame;
	public GameObject BloodPart;
	GameObject BloodClone;
	public GameObject Sound_HumanSmash;
	public GameObject Sound_Finish;
	public GameObject Sound_Hits;
	public GameObject Sound_Human;
	public GameObject Sound_Car;
	// Use this for initialization
	void Start () {
		myScript = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// A target of 0 passes at once, so with only 2 stags required the second stag hit completes
	/// the level. Is_LeveComplete is only ever set to true here.
	/// </summary>
	void TargetCheck()
	{
		print ("This is Target Check");
		if(	Count_Stag >= ForestTaskScript.myScript.Count_Stag &&
		   Count_Zebra >= ForestTaskScript.myScript.Count_Zebra &&
		   Count_Tree >= ForestTaskScript.myScript.Count_Tree &&
		   Count_Sheep >= ForestTaskScript.myScript.Count_Sheep &&
		   Count_Prasaaurolophs >= ForestTaskScript.myScript.Count_Prasaaurolophs &&
		   Count_Ankylosaurus >= ForestTaskScript.myScript.Count_Ankylosaurus &&
		   Count_Stegosaurus >= ForestTaskScript.myScript.Count_Stegosaurus &&
		   Count_Apatosaurus >= ForestTaskScript.myScript.Count_Apatosaurus &&
		   Count_Bear >= ForestTaskScript.myScript.Count_Bear &&
		   Count_Cow >= ForestTaskScript.myScript.Count_Cow )
		{
			print ("Level Complete");
			print ("Count  Hydrant : " + Count_Stag);
			Is_LeveComplete = true;
		}
	}

	/// <summary>
	/// Tags are tested one after another, not as else-if, so an object retagged "SecondHit" earlier
	/// in this call also reaches the last test. Retagging keeps a later contact from scoring the
	/// same object again.
	/// </summary>
	void OnCollisionEnter(Collision Obj)
	{
		if(Obj.gameObject.tag == "Tree")
		{
			// Only a tree without a rigidbody scores; ForceObj then gives it one.
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
			{
				ScoreInGame += 5;
				Count_Tree += 1;
				ForceObj(50, Obj.gameObject);

				// With a target of 3, hits 1 to 3 each add 1 to TargetCountDone and the 4th adds
				// nothing; a target of 0 never adds. ForceObj above has already run TargetCheck
				// with the new count.
				if(ForestTaskScript.myScript.Count_Tree > 0)
				{
					if(Count_Tree <= ForestTaskScript.myScript.Count_Tree)
					{
						ForestTaskScript.myScript.TargetCountDone ++;

					}
				}




				Obj.gameObject.tag = "SecondHit";
				ForestTaskScript.myScript.trayElements();
			}
		}


		if(Obj.gameObject.tag == "Stag")
		{
			ScoreInGame += 50;
			Count_Stag += 1;
			// The push is the dinosaur's last movement vector times 50, so a hit while standing
			// still adds no force.
			Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 50);

			if(ForestTaskScript.myScript.Count_Stag > 0)
			{
				if(Count_Stag <= ForestTaskScript.myScript.Count_Stag)
				{
					ForestTaskScript.myScript.TargetCountDone += 1;
					print ("This is");


					TargetCheck();
				}
			}
			Obj.gameObject.tag = "SecondHit";
			ForestTaskScript.myScript.trayElements();
		}

		if(Obj.gameObject.tag == "Zebra")
		{
			ScoreInGame += 100;
			Count_Zebra += 1;
			// Most other kinds use a factor of 30 instead of 50.
			Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);

			if(ForestTaskScript.myScript.Count_Zebra > 0)
			{
				if(Count_Zebra <= ForestTaskScript.myScript.Count_Zebra)
				{
					ForestTaskScript.myScript.TargetCountDone += 1;
					print ("This is");

					
					TargetCheck();
				}
			}
			Obj.gameObject.tag = "SecondHit";
			ForestTaskScript.myScript.trayElements();
		}

		if(Obj.gameObject.tag == "Sheep")
		{
			ScoreInGame += 100;
			Count_Sheep += 1;
			Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);

			if(ForestTaskScript.myScript.Count_Sheep > 0)
			{
				if(Count_Sheep <= ForestTaskScript.myScript.Count_Sheep)
				{
					ForestTaskScript.myScript.TargetCountDone += 1;

					TargetCheck();
				}
			}
			Obj.gameObject.tag = "SecondHit";
			ForestTaskScript.myScript.trayElements();				
		}

		// Without a rigidbody the object goes through ForceObj, which also retags it; with one it
		// is pushed and retagged here.
		if (Obj.gameObject.tag == "DinoChild2") {
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
			{
				ScoreInGame += 100;
				Count_Prasaaurolophs += 1;
				
				if(ForestTaskScript.myScript.Count_Prasaaurolophs > 0)
				{
					if(Count_Prasaaurolophs <= ForestTaskScript.myScript.Count_Prasaaurolophs)
					{
						ForestTaskScript.myScript.TargetCountDone += 1;
						TargetCheck();
					}
				}
				
				ForceObj(50, Obj.gameObject);
				ForestTaskScript.myScript.trayElements();
			}
			else
			{
				ScoreInGame += 100;
				Count_Prasaaurolophs += 1;
				Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);

				if(ForestTaskScript.myScript.Count_Prasaaurolophs > 0)
				{
					if(Count_Prasaaurolophs <= ForestTaskScript.myScript.Count_Prasaaurolophs)
					{
						ForestTaskScript.myScript.TargetCountDone += 1;
						TargetCheck();
					}
				}
				Obj.gameObject.tag = "SecondHit";
				ForestTaskScript.myScript.trayElements();	
			}
		}

		if (Obj.gameObject.tag == "DinoChild5") {
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
			{
				ScoreInGame += 100;
				Count_Ankylosaurus += 1;
				
				if(ForestTaskScript.myScript.Count_Ankylosaurus > 0)
				{
					if(Count_Ankylosaurus <= ForestTaskScript.myScript.Count_Ankylosaurus)
					{
						ForestTaskScript.myScript.TargetCountDone += 1;
						TargetCheck();
					}
				}
				
				ForceObj(50, Obj.gameObject);
				ForestTaskScript.myScript.trayElements();
			}
			else
			{
				ScoreInGame += 100;
				Count_Ankylosaurus += 1;
				Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);
				
				if(ForestTaskScript.myScript.Count_Ankylosaurus > 0)
				{
					if(Count_Ankylosaurus <= ForestTaskScript.myScript.Count_Ankylosaurus)
					{
						ForestTaskScript.myScript.TargetCountDone += 1;
						print ("This is");
						TargetCheck();
					}
				}
				Obj.gameObject.tag = "SecondHit";
				print ("This is");
				ForestTaskScript.myScript.trayElements();	
			}
		}

		if (Obj.gameObject.tag == "DinoChild3") {
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
			{
				ScoreInGame += 100;
				Count_Stegosaurus += 1;
				
				if(ForestTaskScript.myScript.Count_Stegosaurus > 0)
				{
					if(Count_Stegosaurus <= ForestTaskScript.myScript.Count_Stegosaurus)
					{
						ForestTaskScript.myScript.TargetCountDone += 1;
						TargetCheck();
					}
				}
				
				ForceObj(50, Obj.gameObject);
				ForestTaskScript.myScript.trayElements();
			}
			else
			{
				ScoreInGame += 100;
				Count_Stegosaurus += 1;
				Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);
				
				if(ForestTaskScript.myScript.Count_Stegosaurus > 0)
				{
					if(Count_Stegosaurus <= ForestTaskScript.myScript.Count_Stegosaurus)
					{
						ForestTaskScript.myScript.TargetCountDone += 1;
						print ("This is");
						TargetCheck();
					}
				}
				Obj.gameObject.tag = "SecondHit";
				print ("This is");
				ForestTaskScript.myScript.trayElements();	
			}
		}

		if (Obj.gameObject.tag == "DinoChild1") {
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
			{
				// A DinoChild1 without a rigidbody is worth 500, one with a rigidbody 100.
				ScoreInGame += 500;
				Count_Apatosaurus += 1;
				
				if(ForestTaskScript.myScript.Count_Apatosaurus > 0)
				{
					if(Count_Apatosaurus <= ForestTaskScript.myScript.Count_Apatosaurus)
					{
						ForestTaskScript.myScript.TargetCountDone += 1;
						TargetCheck();
					}
				}
				
				ForceObj(50, Obj.gameObject);
				ForestTaskScript.myScript.trayElements();
			}
			else
			{
				ScoreInGame += 100;
				Count_Apatosaurus += 1;
				Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);
				
				if(ForestTaskScript.myScript.Count_Apatosaurus > 0)
				{
					if(Count_Apatosaurus <= ForestTaskScript.myScript.Count_Apatosaurus)
					{
						ForestTaskScript.myScript.TargetCountDone += 1;
						print ("This is");
						TargetCheck();
					}
				}
				Obj.gameObject.tag = "SecondHit";
				print ("This is");
				ForestTaskScript.myScript.trayElements();	
			}
		}

		if(Obj.gameObject.tag == "Bear")
		{
			ScoreInGame += 100;
			Count_Bear += 1;
			Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);
			
			if(ForestTaskScript.myScript.Count_Bear > 0)
			{
				if(Count_Bear <= ForestTaskScript.myScript.Count_Bear)
				{
					ForestTaskScript.myScript.TargetCountDone += 1;
					print ("This is");
					
					
					TargetCheck();
				}
			}
			Obj.gameObject.tag = "SecondHit";
			ForestTaskScript.myScript.trayElements();
		}

		if(Obj.gameObject.tag == "Cow")
		{
			ScoreInGame += 100;
			Count_Cow += 1;
			Obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * 30);
			
			if(ForestTaskScript.myScript.Count_Cow > 0)
			{
				if(Count_Cow <= ForestTaskScript.myScript.Count_Cow)
				{
					ForestTaskScript.myScript.TargetCountDone += 1;
					print ("This is");
					TargetCheck();
				}
			}
			Obj.gameObject.tag = "SecondHit";
			ForestTaskScript.myScript.trayElements();
		}
		// Right after ForceObj the rigidbody still exists, so nothing happens; once its delayed
		// removal has run, the next contact stops collisions between the two colliders and knocks
		// the object again.
		if(Obj.gameObject.tag == "SecondHit")
		{
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
			{
				Physics.IgnoreCollision(Obj.gameObject.GetComponent<Collider>(), GetComponent<Collider>());
				ForceObj(50, Obj.gameObject);
			}		
		}
		// Every scoring branch adds points, whether or not its target still counts.
		Text_ScoreInGame.text = ScoreInGame.ToString();
	}

	/// <summary>
	/// Adds a rigidbody and pushes obj along DinoMovement times speed: a movement of length 10 and
	/// a speed of 50 give a force of length 500. Outside game mode 1 it also runs TargetCheck
	/// before the push.
	/// </summary>
	void ForceObj(float speed,GameObject obj)
	{	
		obj.AddComponent<Rigidbody>();

		// GetInt returns 0 for a missing key, which takes the TargetCheck path.
		if(PlayerPrefs.GetInt(MyGameprefs.GameMode) == 1)
		{ 
		}
		else
		{
			TargetCheck();
		}
		obj.tag = "SecondHit";
		obj.rigidbody.AddForce(DinoCtrl_F.myScript.DinoMovement * speed);
		// The delayed Destroy removes only the Rigidbody, leaving the object where it stopped.
		Destroy(obj.rigidbody,3);
	}
}
