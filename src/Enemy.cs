/*
 * Moves a pooled obstacle toward negative z each frame while the level is in GAME and the enemy is
 * active, pulling it down with gravity through its CharacterController and spinning its wheel
 * objects. It starts hidden, is placed by Activate and gets its forward speed from SetSpeed. It
 * parks itself off the track once it passes LevelManager.disablerPoint or the level reaches
 * GAMEOVER.
 */
using UnityEngine;

public class Enemy : GameElement {

	public enum WheelRotator {
		X , Y , Z , 
	}
	
	public CharacterController controller;
	
	private float speedAcceleration;
	private Vector3 linearVector;
	
	public WheelRotator wheelDirection;
	public GameObject[] F_Wheels = new GameObject[2];
	public float wheelAcceleration = 10.0f;
	
	private Vector3 wheelSpeed;
	
	private float wheelAccelerationpreserver;
	
	void Start () {
		// Keeps the inspector value so that Activate can restore wheelAcceleration each time the
		// enemy is reused.
		wheelAccelerationpreserver = wheelAcceleration;
		Deactivate();
	}
	
	void Update () {
	
		if(LevelManager.Instance.levelstate == LevelManager.LevelStates.GAME && this.isActive == true) {
		
			if(transform.position.z < LevelManager.disablerPoint) {
				Deactivate();
				transform.position = new Vector3(-100f , 0f , 0f);
				return;
			}
			
			linearVector = Vector3.zero;
			
			// This is a per-frame step: speed 20 at 0.05 s moves the enemy 1 unit toward negative
			// z.
			linearVector.z -= speedAcceleration * Time.deltaTime;
			linearVector.y += Physics.gravity.y * Time.deltaTime;
	    	
	    	controller.Move(linearVector);
	    	
	    	if(LevelManager.Instance.levelmode != LevelManager.LevelMode.SKID) {
		    	// Only the axis that matches wheelDirection gets a non-zero angle. For example,
		    	// with Z, wheelAcceleration 10 and a 0.02 s frame, each wheel turns 20 degrees
		    	// about its local z.
		    	wheelSpeed = new Vector3(wheelDirection == WheelRotator.X ? 100f * wheelAcceleration * Time.deltaTime : 0f , wheelDirection == WheelRotator.Y ? 100f * wheelAcceleration * Time.deltaTime : 0f , wheelDirection == WheelRotator.Z ? 100f * wheelAcceleration * Time.deltaTime : 0f);
	
				foreach(GameObject obj in F_Wheels) {
		    		if(obj) {
		    			obj.transform.Rotate(wheelSpeed , Space.Self);
		    		}
		    	}
	    	}
		}
		
		else if(LevelManager.Instance.levelstate == LevelManager.LevelStates.GAMEOVER) {
			Deactivate();
		}
	}

	public override void SetSpeed(float speed){
		speedAcceleration = speed;
	}

	public override void Activate(Vector3 position) {
		wheelAcceleration = wheelAccelerationpreserver;
		transform.position = position;
		isActive = true;
	}
	
	public override void Deactivate() {
		isActive = false;
		transform.position = new Vector3 (-100f , 0f , 0f);
	}
	
	public override void CallDestroy() {
		Deactivate();
	}
}
