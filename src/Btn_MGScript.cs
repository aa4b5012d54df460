/*
 * More-games button: a left click inside its GUITexture calls GameConfigs2015.moreGames, but only
 * while the texture's alpha is not zero, so a fully faded button ignores clicks.
 */
using UnityEngine;

public class Btn_MGScript : MonoBehaviour {

	// Use this for initialization
	void  Start (){
	
	}
	
	// Update is called once per frame
	void  Update (){
		if (Input.GetMouseButtonDown(0))
		{
			ButtonEventDown(Input.mousePosition);	    
		}
	}
	
	void  ButtonEventDown ( Vector3 Pos  ){
		if (gameObject.guiTexture.GetScreenRect().Contains(Pos)){		

			if (guiTexture.color.a != 0)
			{

				Debug.Log(guiTexture.color.a+":Color");
				GameConfigs2015.moreGames();
				print ("This is Moreagames");
			}
		}
	}

}
