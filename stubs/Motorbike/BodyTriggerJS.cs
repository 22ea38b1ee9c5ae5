// Stands in for the game's bike-physics script BodyTriggerJS: the host sets finish when the rider crosses the finish.
using UnityEngine;

public class BodyTriggerJS : MonoBehaviour {
	public static bool finish;
}
