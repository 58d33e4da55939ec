using UnityEngine;

public class RoadController : MonoBehaviour {

	// Units per second the head segment moves toward the player.
	public static float roadspeed = 20.0f;
	// A segment behind this z is parked and reused at the front.
	public static float point_end = -40.0f;
	
	// The scene's segments; the first is the head, placed where the scene put it.
	public RoadElement[] segments;
	
	private RoadElement head;
	
	void Start () {
		head = segments[0];
		head.Activate(head.transform.position , segments.Length > 1 ? segments[1] : null);
		for(int i = 1 ; i < segments.Length ; i++) {
			segments[i].Activate(segments[i - 1] , i + 1 < segments.Length ? segments[i + 1] : null);
		}
		if(head.attacher) head.attacher.UpdateFromAttach(false);
	}
	
	void Update () {
		if(LevelManager.Instance.levelstate == LevelManager.LevelStates.GAME) {
			head.UpdateSelf();
			
			// A parked segment comes back in front of the head and becomes the new head.
			foreach(RoadElement segment in segments) {
				if(!segment.isActive) {
					segment.Activate(head.transform.position + new Vector3(0.0f , 0.0f , head.road_space_constant) , head);
					head.Activate(segment , head.attacher);
					head = segment;
				}
			}
		}
	}
}
