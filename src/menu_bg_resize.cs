using UnityEngine;

public class menu_bg_resize : MonoBehaviour {
	public bool buttonActive = false;
	void Start () {
		int width = Screen.width;
		Rect tempRect = ((GUITexture)(gameObject.GetComponent(typeof(GUITexture)))).pixelInset;
		Rect newRect = tempRect;
		float newValue = width;
		tempRect.width = newValue;
		newRect = tempRect;
		((GUITexture)(gameObject.GetComponent(typeof(GUITexture)))).pixelInset = newRect;
		int height = Screen.height;
		Rect tempRect_1 = ((GUITexture)(gameObject.GetComponent(typeof(GUITexture)))).pixelInset;
		Rect newRect_1 = tempRect_1;
		float newValue_1 = height;
		tempRect_1.height = newValue_1;
		newRect_1 = tempRect_1;
		((GUITexture)(gameObject.GetComponent(typeof(GUITexture)))).pixelInset = newRect_1;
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
