using UnityEngine;

public class BackToVehicleSel : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	void OnMouseDown () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = DownClick;
	}
	/// <summary>
	/// Resets timeScale to 1 before loading, so the next scene does not start paused.
	/// </summary>
	void OnMouseUpAsButton () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = UpClick;
		Time.timeScale = 1; 
		Application.LoadLevel("VehicleLevelSelector");	
	}
}
