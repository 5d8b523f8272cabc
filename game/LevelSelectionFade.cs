/*
 * Button that on release plays a fade-in clip on target and a fade-out clip on target1, both
 * through their legacy Animation components.
 */
using UnityEngine;

public class LevelSelectionFade : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	public GameObject target;
	public GameObject target1;

	void OnMouseDown () {
		GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	void OnMouseUpAsButton () {
		GetComponent<SpriteRenderer>().sprite = UpClick;
		target.animation.Play ("VehicleSelFadeIn");
		target1.animation.Play ("LevelSelFadeOut");
	}
}
