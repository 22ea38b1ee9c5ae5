/*
 * Loads a scene when the Fire1 button is pressed while the pointer is over this object's collider.
 * The public flags choose a reload, scene 21, or the next scene, which wraps from 20 back to 1.
 */
using UnityEngine;

public class inGameMenuButton : MonoBehaviour {
	
	private bool buttonActive=false;
	public bool restartButton;
	public bool menuButton;
	public bool nextButton;
	
	// Update is called once per frame
	void Update () {
		// The hover flag is set by the mouse callbacks below, so a press only counts while the
		// pointer is over the collider.
		if(buttonActive && Input.GetButtonDown("Fire1")){
			if (restartButton){
				Application.LoadLevel(Application.loadedLevel);
			}
			if (menuButton){
				Application.LoadLevel(21);
			}
			if (nextButton){
				if (Application.loadedLevel!=20){
			    	Application.LoadLevel(Application.loadedLevel+1);
				}else{Application.LoadLevel(1);}
			}	
		}

	}
	void OnMouseEnter() {
		Debug.Log("Enter");
		buttonActive = true;

	}
	
	void OnMouseExit(){
		Debug.Log("Exit");
		buttonActive = false;
	}
}
