/*
 * Shows a short text, such as a score, at a world point and removes it after Timed seconds in
 * GAME, or at once in any other state.
 */
using UnityEngine;

public class Warner : GUIManager {

	public GUIText warner;
	public string valured = "+000";
	public float Timed = 0.25f;
	public float fontSize;
	
	private Vector3 pscreen;
	
	void Start () {
		CalculeFont(ref warner , fontSize);
	}
	
	void Update (){
		if(LevelManager.Instance.levelstate == LevelManager.LevelStates.GAME) {
			Timed -= Time.deltaTime;
			
			if(Timed <= 0.0f) {
				Destroy(gameObject);
			}
		}
		else{
			Destroy(gameObject);
		}
	}
	
	public void SetScreen(Vector3 screen , string valured) {
		pscreen = Camera.mainCamera.WorldToScreenPoint(screen);
		// Dividing by the screen size gives 0–1 viewport coordinates, the space that GUIText
		// positions use.
		transform.localPosition = new Vector3(pscreen.x / Screen.width , pscreen.y/Screen.height , 2f);
		
		warner.text = valured;
	}
}
