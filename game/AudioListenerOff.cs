using UnityEngine;

public class AudioListenerOff : MonoBehaviour {
	
	/// <summary>
	/// Hover tints the sprite red by setting green and blue to 0.
	/// </summary>
	void OnMouseEnter () {
		Color color = GetComponent<SpriteRenderer>().color;
		color.r = 1.0f;
		color.g = 0;
		color.b = 0;
		GetComponent<SpriteRenderer>().color = color;
	}

	/// <summary>
	/// Leaving restores white by setting all three channels to 1.
	/// </summary>
	void OnMouseExit  () {
		Color color = GetComponent<SpriteRenderer>().color;
		color.r = 1.0f;
		color.g = 1.0f;
		color.b = 1.0f;
		GetComponent<SpriteRenderer>().color = color;
	}
	
	/// <summary>
	/// Mutes all sound globally; the "On" button sets it back to 1.
	/// </summary>
	void OnMouseUpAsButton () {
		AudioListener.volume = 0;
	}
}
