/*
 * Base for pooled track objects: Enemy and PowerUp override these empty hooks, and isActive marks
 * use.
 */
using UnityEngine;

public class GameElement : MonoBehaviour {

	public bool isActive;
	protected Vector3 gamepool = new Vector3(-120.0f , 0.0f , 0.0f);

	public virtual void Activate(Vector3 position) {

	}

	public virtual void SetSpeed(float speed){
	
	}
	
	public virtual void Deactivate () {
	
	}
	
	public virtual void CallDestroy () {

	}
	
}
