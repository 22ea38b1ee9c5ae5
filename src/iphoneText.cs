/*
 * On mobile players, replaces the label with control instructions. Scales the font to the screen
 * width and shows the level number on every scene except 1.
 */
using UnityEngine;

public class iphoneText : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android){
				((GUIText)(gameObject.GetComponent(typeof(GUIText)))).text = "Bewege den Motorradfahrer mit den Pfeiltasten," + "\n" + " Gib Gas mit 'Go' und Bremse mit 'Stop'";
		}
		((GUIText)(gameObject.GetComponent(typeof(GUIText)))).fontSize = Screen.width * 22 / 1024;
	}
	
	// Update is called once per frame
	void Update () {
        // This runs every frame, so it overwrites the mobile instructions on any scene other than
        // 1.
        if(Application.loadedLevel != 1) ((GUIText)(gameObject.GetComponent(typeof(GUIText)))).text = "LEVEL " + Application.loadedLevel.ToString ();
		
	}
}
