using UnityEngine;

public class GFXHigh : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	void OnMouseEnter () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = DownClick;
	}
	void OnMouseExit  () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = UpClick;
	}
	/// <summary>
	/// Quality index 5 is the highest of Unity's default six levels.
	/// </summary>
	void OnMouseUpAsButton () {
		QualitySettings.SetQualityLevel(5);
	}
}
