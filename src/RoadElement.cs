/*
 * Links road segments into a chain. The head moves itself with UpdateSelf, and each attacher
 * places itself road_space_constant behind the segment it is attached to, passing the update down
 * the chain. While the game runs, a segment that passes RoadController.point_end deactivates and
 * unlinks from its neighbours.
 */
using UnityEngine;

public class RoadElement : MonoBehaviour {
		
	public bool isActive;
	public MeshRenderer mesh;
	
	public float road_space_constant;
	
	public RoadElement attached;
	public RoadElement attacher;
	 
	public void Activate(Vector3 position , RoadElement attacher) {
		attached = null;
		this.attacher = attacher;
		
		transform.localPosition = position;
		isActive = true;
		mesh.enabled = true;
	}
	
	public void Activate(RoadElement attached , RoadElement attacher) {
		this.attached = attached;		
		this.attacher = attacher;
		
		isActive = true;
		mesh.enabled = true;
	}
	
	public void UpdateFromAttach(bool isGameRunning) {
		// Example: with the attached segment at z 50 and a constant of 10, this segment goes to z
		// 40.
		transform.localPosition = attached.transform.position + new Vector3(0.0f , 0.0f , -road_space_constant);
		
		if(this.attacher != null && this.attacher.isActive) {
			// Passes the update on before this segment's end check, so the whole trailing chain is
			// placed in the same frame.
			this.attacher.UpdateFromAttach(isGameRunning);
		}
		
		if(isGameRunning) {
			if(transform.position.z < RoadController.point_end) {
				Deactivate();
			}
		}
	}
	
	public void UpdateSelf() {
		transform.localPosition -= new Vector3(0.0f , 0.0f , RoadController.roadspeed * Time.deltaTime);
		
		if(attacher != null) {
			attacher.UpdateFromAttach(true);	
		}
	}
	
	public void Deactivate() {
		isActive = false;
		
		// Clears the segment ahead's link back to this one, so it stops driving this segment after
		// reuse.
		if(attached) attached.NullRecursive();
		
		attached = null;
		attacher = null;
		
		transform.position = new Vector3(-150.0f , 0.0f , 0.0f);
		mesh.enabled = false;
	}
	
	public void NullRecursive() {
		attacher = null;
	}
}
