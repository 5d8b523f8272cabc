/*
 * Hover swaps to the highlighted sprite; a click selects quality level index 0, the first entry in
 * the quality list.
 */
using UnityEngine;

public class GFXLow : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	void OnMouseEnter () {
		GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	void OnMouseExit  () {
		GetComponent<SpriteRenderer>().sprite = UpClick;
	}
		void OnMouseUpAsButton () {
		QualitySettings.SetQualityLevel(0);
	}
}
