/*
 * Stretches this GUITexture to fill the screen. Loads scene 21 on a Fire1 press while the pointer
 * is over it, and quits on Escape.
 */
using UnityEngine;

public class menu_bg_resize : MonoBehaviour {
	/// <summary>
	/// The flag is public, but the hover callbacks below overwrite any inspector value once the
	/// pointer enters or leaves.
	/// </summary>
	public bool buttonActive = false;
	void Start () {
		Rect tempRect = ((GUITexture)(gameObject.GetComponent(typeof(GUITexture)))).pixelInset;
		tempRect.width = Screen.width;
		tempRect.height = Screen.height;
		((GUITexture)(gameObject.GetComponent(typeof(GUITexture)))).pixelInset = tempRect;
	}
	
	// Update is called once per frame
	void Update () {
		if (buttonActive && Input.GetButtonDown("Fire1")){
			Application.LoadLevel(21);		}
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
	}
	void OnMouseEnter(){
		buttonActive = true;
	}
	void OnMouseExit(){
		buttonActive = false;
	}
}
