/*
 * Moves a pickup toward negative z with gravity while the level is in GAME, and shows its
 * particles and trail only while it is active. Deactivate hides both effects and parks the pickup
 * at gamepool. This happens when it passes LevelManager.disablerPoint or the level reaches
 * GAMEOVER.
 */
using UnityEngine;

public class PowerUp : GameElement {

	public CharacterController controller;
	public ParticleSystem system;
	public TrailRenderer trail;
	public float speedAcceleration;
	private Vector3 linearVector;
	
	void Start () {
		Deactivate();
	}
	
	void Update () {
		if(LevelManager.Instance.levelstate == LevelManager.LevelStates.GAME) {
			if(this.isActive == true) {
			
				if(system) {
					// Emission and the trail are switched on every active frame because Deactivate
					// switches them off.
					system.enableEmission = true;
				}
				
				if(trail) trail.enabled = true;
				
				if(transform.position.z < LevelManager.disablerPoint) {
					Deactivate();
					return;
				}
				
				linearVector = Vector3.zero;
			
				linearVector.z -= speedAcceleration * Time.deltaTime;
				linearVector.y += Physics.gravity.y * Time.deltaTime;
	    	
	    		controller.Move(linearVector);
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
		transform.position = position;
		isActive = true;
	}
	
	public override void Deactivate() {
		isActive = false;
		
		if(system) system.enableEmission = false;
		if(trail) trail.enabled = false;
		// Parks the pickup at the shared pool position until Activate moves it back.
		transform.position = gamepool;
	}
	
	public override void CallDestroy() {
		Deactivate();
	}
}
