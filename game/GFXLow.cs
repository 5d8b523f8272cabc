using UnityEngine;

public class GFXLow : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	void OnMouseEnter () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = DownClick;
	}
	void OnMouseExit  () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = UpClick;
	}
		/// <summary>
		/// Quality index 0 is the lowest level.
		/// </summary>
		void OnMouseUpAsButton () {
		QualitySettings.SetQualityLevel(0);
	}
}
