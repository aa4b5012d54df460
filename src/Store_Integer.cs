/*
 * Store screen for in-app purchases. Start hides the buttons for items already owned, as recorded
 * in PlayerPrefs. After that each left click is tested against the four buttons, and a hit starts
 * a Google IAB purchase with a SKU taken from OBMENOInApps.Instance.allSkus.
 */
using System;
using UnityEngine;

public class Store_Integer : MonoBehaviour {
	
	public GUITexture Btn_Buy_NoAds;
	public GUITexture Btn_Buy_UnLckAllDino;
	public GUITexture Btn_Buy_UnLckLvlnDino;
	public GUITexture Btn_Buy_UnlockAllLevels;

	
	
	// Use this for initialization
	void  Start (){
		string key ="YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		string[] publicKey = {"com.integer.dinosaursimulator2015.noads", "com.integer.dinosaursimulator2015.unlockalldinosaurs", "com.integer.dinosaursimulator2015.unlockalllevelsanddinosaurs"};

		// checkLocks is called only here, so buttons are hidden according to what was owned on
		// entering the screen, not after a purchase made on it.
		checkLocks ();
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);	  
		}
	
	}


	void MovementControl(Vector2 position)
	{
		// Each check also requires the button to be active, so a button hidden by checkLocks
		// ignores clicks.
		if (Btn_Buy_NoAds.GetScreenRect().Contains(position)&&Btn_Buy_NoAds.gameObject.activeInHierarchy) 
		{
			Debug.Log("Btn_Buy_NoAdds Is Released");
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[0]);
		}


		if (Btn_Buy_UnLckAllDino.GetScreenRect().Contains(position)&&Btn_Buy_UnLckAllDino.gameObject.activeInHierarchy) 
		{
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[1]);
			Debug.Log("Btn_Buy_UnLckAllDino Is Released");
		}
		if (Btn_Buy_UnLckLvlnDino.GetScreenRect().Contains(position)&&Btn_Buy_UnLckLvlnDino.gameObject.activeInHierarchy) 
		{
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[3]);
			Debug.Log("Btn_Buy_UnLckLvlnDino Is Released");
		}
		if (Btn_Buy_UnlockAllLevels.GetScreenRect().Contains(position)&&Btn_Buy_UnlockAllLevels.gameObject.activeInHierarchy) 
		{
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[2]);
			Debug.Log("Btn_Buy_UnLckAllLevels Is Released");
		}
		
		
	}
	
	
	void purchaseFailedEvent( string error, int errorcode ){

		string[] publicKey = {"com.integer.dinosaursimulator2015.noads", "com.integer.dinosaursimulator2015.unlockalldinosaurs", "com.integer.dinosaursimulator2015.unlockalllevelsanddinosaurs"};
	}
	
	void queryInventoryFailedEvent( string error ){

	}
	
	void checkLocks()
	{
		// NoAds is stored as the string "true", while UnlockAllDinosaurs is stored as the int 1.
		if (PlayerPrefs.GetString("NoAds") == "true") {
						Btn_Buy_NoAds.gameObject.SetActive(false);
				} 
		if (PlayerPrefs.GetInt("UnlockAllDinosaurs") == 1) {
						Btn_Buy_UnLckAllDino.gameObject.SetActive(false);
				}

		// Levels count as all unlocked when UnLckLevels1 is at least 25 and UnLckLevels2 at least
		// 10; for example, 25 and 9 keeps the button shown.
		if (PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1)>=25&&PlayerPrefs.GetInt(MyGameprefs.UnLckLevels2)>=10) {
			Btn_Buy_UnlockAllLevels.gameObject.SetActive(false);
		}


		// The combined pack is hidden only when all levels and all dinosaurs are owned.
		if (PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1)>=25&&PlayerPrefs.GetInt(MyGameprefs.UnLckLevels2)>=10&&PlayerPrefs.GetInt("UnlockAllDinosaurs") == 1) {
			Btn_Buy_UnLckAllDino.gameObject.SetActive(false);
			Btn_Buy_UnLckLvlnDino.gameObject.SetActive(false);
			Btn_Buy_UnlockAllLevels.gameObject.SetActive(false);
		}

	}
}
