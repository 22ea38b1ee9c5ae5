// Stands in for the game's bike-physics script Motorcycle_ControllerJS: the host sets crashed and forMobile.
using UnityEngine;

public class Motorcycle_ControllerJS : MonoBehaviour {
	public static bool crashed;
	public bool forMobile;
}
