/*
 * Drag-to-scroll for a page: while Is_UpgradePage is set, a press on TouchTexture, unless the
 * popup camera is active, starts a drag whose per-frame vertical mouse movement becomes Offset.
 * Offset moves DragableObj and, reversed and scaled, ScrollerObj; after release it decays for
 * inertia. Positions past Maxlimit or Minlimit are eased back every frame. Start publishes the
 * instance through the static myScript.
 */
using UnityEngine;

public class Upgrade_Scroll : MonoBehaviour {
	
	public static Upgrade_Scroll myScript ;
	public GameObject DragableObj;
	public GameObject ScrollerObj;
	
	public int SpeedScroll;
	
	public float Maxlimit;
	public float Minlimit;
	
	public GUITexture TouchTexture;
		
	private bool Is_OnTexture;
	public Camera Camera_DR;
	public Camera Camera_Popup;
	
	private float Diff_Y;
	private float Last_Y;
	private float Offset;
	
	private bool MouseClickDown;
	
	private bool isMoving;
	
	// Use this for initialization
	void Start () {
		
		myScript = this;
	}
	
	public bool Is_UpgradePage;
	
	// Update is called once per frame
	void Update () {
		if(Is_UpgradePage){
			if(Input.GetMouseButtonDown(0)){
				
				// The mouse position is shifted by Camera_DR's screen-space origin so it is tested
				// in that camera's pixel-rect coordinates.
				if(TouchTexture.guiTexture.GetScreenRect(Camera_DR).Contains(Input.mousePosition - Camera_DR.ViewportToScreenPoint(Vector3.zero))){
					if(!Camera_Popup.gameObject.activeInHierarchy){
						Is_OnTexture = true;
					}
				}
				
			    // Reset on every press so the first drag frame measures from the press point.
			    Last_Y = Input.mousePosition.y;
			    MouseClickDown = true;
			}
			
			
			if(Input.GetMouseButtonUp(0)){
				
				MouseClickDown = false;
				Is_OnTexture = false;
				
			}
			
			if(MouseClickDown && Is_OnTexture){
				
				Diff_Y = Input.mousePosition.y - Last_Y;
				
				Last_Y = Input.mousePosition.y;
				
				// Example: a 50-pixel upward move gives Offset 0.05, moving DragableObj up 0.05 *
				// SpeedScroll units this frame.
				Offset = Diff_Y * 0.001f;
				
				if(Diff_Y < 0.1f && Diff_Y > -0.1f){
		                   	isMoving = false;
		                }else{
		                  	isMoving = true;
		                }
				
				
			}else{
				// Without an active drag Offset shrinks 10% per frame, e.g. 0.05 then 0.045.
				Offset = Offset* 0.9f;
			}
			
			
			 DragableObj.transform.position = new Vector3(DragableObj.transform.position.x,(Offset*SpeedScroll) + DragableObj.transform.position.y,DragableObj.transform.position.z);
			
			
			// ScrollerObj moves opposite at a quarter of Offset, only while its y lies within 0.12
			// to 0.5.
			if(ScrollerObj.transform.position.y >= 0.12f){
				if(ScrollerObj.transform.position.y <= 0.5f){
					 ScrollerObj.transform.position = new Vector3(ScrollerObj.transform.position.x,(Offset* -0.25f) + ScrollerObj.transform.position.y,ScrollerObj.transform.position.z);
				}
			}
			 
			if(DragableObj.transform.position.y >= Maxlimit){
					 
			         DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position,new Vector3(DragableObj.transform.position.x,Maxlimit,DragableObj.transform.position.z),12  * Time.deltaTime);
			         ScrollerObj.transform.position = Vector3.Lerp(ScrollerObj.transform.position,new Vector3(ScrollerObj.transform.position.x,0.125f,ScrollerObj.transform.position.z),10  * Time.deltaTime);
			}
			
			
			if(DragableObj.transform.position.y <= Minlimit) {
					 
			         DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position,new Vector3(DragableObj.transform.position.x,Minlimit,DragableObj.transform.position.z),12  * Time.deltaTime);
			         ScrollerObj.transform.position = Vector3.Lerp(ScrollerObj.transform.position,new Vector3(ScrollerObj.transform.position.x,0.495f,ScrollerObj.transform.position.z),10  * Time.deltaTime);
			}
			
		}
		
	}
}
