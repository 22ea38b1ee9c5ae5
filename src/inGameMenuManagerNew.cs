/*
 * Keeps one persistent instance that, each frame, shows the win, last-level win or restart screen
 * from static finish and crash flags held on other classes.
 */
using UnityEngine;

public class inGameMenuManagerNew : MonoBehaviour {
	public GameObject WinScreen;
	public GameObject WinScreenLastLevel;
	public GameObject RestartScreen;
	public GameObject MenuBackground;
	/// <summary>
	/// Being static, this flag survives scene loads. The first instance sets it and persists, and
	/// later copies destroy themselves in Start.
	/// </summary>
	static bool created = false;

	void Start () {
		if(!created){
			DontDestroyOnLoad (this.gameObject);
			created = true;
		}else{
			Destroy (this.gameObject);
		}
	
	}
	
	void Update () {

if(BodyTriggerJS.finish && !Motorcycle_ControllerJS.crashed) {
	if(Application.loadedLevel!=20){
		WinScreen.SetActive(true);
	}
	else
	{WinScreenLastLevel.SetActive(true);}}else{
		WinScreen.SetActive(false);
		WinScreenLastLevel.SetActive(false);}
		
		
		if (Motorcycle_ControllerJS.crashed) RestartScreen.SetActive(true);
			else RestartScreen.SetActive(false);
		
		
	
	}
}
