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
	
	// Pooled cars and power-ups, the points where they enter (taken in turn), the seconds between
	// two and the speed they get.
	public GameElement[] pool = new GameElement[0];
	public Vector3[] points;
	public float interval = 1.0f;
	public float speed = 20.0f;
	
	private float timer;
	private int point;
	
	void Awake () {
		Instance = this;
	}
	
	void Update () {
		if(levelstate == LevelStates.GAME) {
			timer += Time.deltaTime;
			
			if(timer >= interval) {
				timer -= interval;
				
				// The first parked element is handed out.
				foreach(GameElement element in pool) {
					if(!element.isActive) {
						element.SetSpeed(speed);
						element.Activate(points[point]);
						point = (point + 1) % points.Length;
						break;
					}
				}
			}
		}
	}
}
