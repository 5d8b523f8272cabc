/*
 * Button that shows a pressed sprite on mouse down, then quits the application on release.
 */
using UnityEngine;

public class Exit : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;

	void OnMouseDown () {
		GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	void OnMouseUpAsButton () {
		GetComponent<SpriteRenderer>().sprite = UpClick;
		Application.Quit();
	}
}
