using UnityEngine;

public class LevelManager : MonoBehaviour {

	public enum LevelStates {
		GAME , GAMEOVER , 
	}
	
	public enum LevelMode {
		NORMAL , SKID , 
	}
	
	public static LevelManager Instance;
	
	public LevelStates levelstate;
	public LevelMode levelmode;
	
	// Pooled elements behind this z, past the player at 0, are parked off-road.
	public static float disablerPoint = -10.0f;
	
	void Awake () {
		Instance = this;
	}
}
