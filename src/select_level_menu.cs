/*
 * Only holds a reference to a loading screen object and has no behaviour.
 */
using UnityEngine;

public class select_level_menu : MonoBehaviour {
	public GameObject loadingScreen;

}
