/*
 * Sprite button that tints itself green while hovered, turns back to white on exit, and on click
 * sets the global AudioListener volume to full.
 */
using UnityEngine;

public class AudioListenerOn : MonoBehaviour {
	
	void OnMouseEnter () {
		Color color = GetComponent<SpriteRenderer>().color;
		color.r = 0;
		color.g = 1.0f;
		color.b = 0;
		GetComponent<SpriteRenderer>().color = color;
	}

	void OnMouseExit  () {
		Color color = GetComponent<SpriteRenderer>().color;
		color.r = 1f;
		color.g = 1.0f;
		color.b = 1.0f;
		GetComponent<SpriteRenderer>().color = color;
	}
	
	void OnMouseUpAsButton () {
		AudioListener.volume = 1;
	}
}
