/*
 * Sprite button that shows a pressed image on mouse down, then on release destroys the assigned
 * spawner and enabler objects and loads the main menu scene.
 */
using UnityEngine;

public class BackToMainMenu : MonoBehaviour {
	
	public Transform spawner;
	public Transform enabler;
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	void OnMouseDown () {
		GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	
	void OnMouseUpAsButton () {
		GetComponent<SpriteRenderer>().sprite = UpClick;
		Destroy(spawner.gameObject);
		Destroy(enabler.gameObject);
		Application.LoadLevel("Main Menu");
	}
}
