/*
 * Pressed-image button that returns to the vehicle selection scene.
 */
using UnityEngine;

public class BackToVehicleSel : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	void OnMouseDown () {
		GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	void OnMouseUpAsButton () {
		GetComponent<SpriteRenderer>().sprite = UpClick;
		// Time scale persists across scene loads, so it is reset to normal first.
		Time.timeScale = 1; 
		Application.LoadLevel("VehicleLevelSelector");	
	}
}
