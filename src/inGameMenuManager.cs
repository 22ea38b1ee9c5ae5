/*
 * Sets up an end-of-level screen, then turns taps or clicks in the lower part of the screen into
 * scene loads. Start removes a MobileControlsManager object along with its children. It also
 * stretches each child GUITexture to fill the screen. Update checks the first touch and the left
 * mouse button against the same two screen regions.
 */
using UnityEngine;

public class inGameMenuManager : MonoBehaviour {
	public Texture2D firstLevel;
	public GUITexture finishedLevel;
	public GUITexture failedLevel;

	void Start () {
		// On scene 20 the next-level button gets the firstLevel texture, because its action wraps
		// to scene 1.
		if (Application.loadedLevel == 20){
			((GUITexture)(GameObject.Find("nextLevel").GetComponent(typeof(GUITexture)))).texture = firstLevel;
		}
		if (GameObject.Find ("MobileControlsManager")) {
			foreach(Transform child in GameObject.Find("MobileControlsManager").transform){
				Debug.Log("here4");
				Destroy(child.gameObject);
			}
			Destroy(GameObject.Find("MobileControlsManager"));
		}
		foreach(Transform child in transform){
			// Rect is a struct, so the inset is edited in a local copy and then assigned back;
			// without the write-back the change is lost.
			Rect tempRect = ((GUITexture)(child.gameObject.GetComponent(typeof(GUITexture)))).pixelInset;
			tempRect.height = Screen.height;
			tempRect.width = Screen.width;
			((GUITexture)(child.gameObject.GetComponent(typeof(GUITexture)))).pixelInset = tempRect;
		}
	}
	
	void Update () {
		if (Input.touchCount > 0) {
			Touch aTouch = Input.touches[0];
			if (aTouch.phase == TouchPhase.Began) {
				// The lower-left region is x up to half the width and y up to height/2 -
				// height/12, in integer math. On a 1024x768 screen that means x<=512 and y<=320.
				if((aTouch.position.x<=Screen.width/2)&&(aTouch.position.y<=Screen.height/2-Screen.height/12)){
					if (Application.loadedLevel!=20){
			   		 Application.LoadLevel(Application.loadedLevel+1);}
					else{
						Application.LoadLevel(1);	
					}
				}
				// The lower-right region uses the same height limit and loads scene 21.
				if((aTouch.position.x>=Screen.width/2)&&(aTouch.position.y<=Screen.height/2-Screen.height/12)){
					Application.LoadLevel(21);
				}
			}
		}
		if (Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// A click only counts when the ray hits a collider. It is then tested against the same
			// regions as a touch.
			if (Physics.Raycast(ray,out hit)){
				if((Input.mousePosition.x<=Screen.width/2)&&(Input.mousePosition.y<=Screen.height/2-Screen.height/12)){
					if (Application.loadedLevel!=20){
			   		 Application.LoadLevel(Application.loadedLevel+1);}
					else{
						Application.LoadLevel(1);	
					}
				}
				if((Input.mousePosition.x>=Screen.width/2)&&(Input.mousePosition.y<=Screen.height/2-Screen.height/12)){
					Application.LoadLevel(21);
				}

			}
		}
	
		
		
	}
}
