/*
 * Hover swaps to the highlighted sprite; a click selects quality level index 5 from the project's
 * quality list.
 */
using UnityEngine;

public class GFXHigh : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	void OnMouseEnter () {
		GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	void OnMouseExit  () {
		GetComponent<SpriteRenderer>().sprite = UpClick;
	}
	void OnMouseUpAsButton () {
		QualitySettings.SetQualityLevel(5);
	}
}
