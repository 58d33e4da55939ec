using UnityEngine;

public class RoadController : MonoBehaviour {

	// Units per second the head segment moves toward the player.
	public static float roadspeed = 20.0f;
	// A segment behind this z is parked.
	public static float point_end = -40.0f;
}
