using UnityEngine;

public class AudioListenerOff : MonoBehaviour {
	
	/// <summary>
	/// Hover tints the sprite red by setting green and blue to 0; each channel is read and written
	/// back separately.
	/// </summary>
	void OnMouseEnter () {
		float onR = 1.0f;
		Color tempR = GetComponent<SpriteRenderer>().color;
		tempR.r = onR;
		GetComponent<SpriteRenderer>().color = tempR;
		float onG = 0;
		Color newColorG = GetComponent<SpriteRenderer>().color;
		newColorG.g = onG;
		GetComponent<SpriteRenderer>().color = newColorG;
		float onB = 0;
		Color newColorB = GetComponent<SpriteRenderer>().color;
		newColorB.b = onB;
		GetComponent<SpriteRenderer>().color = newColorB;
	}

	/// <summary>
	/// Leaving restores white by setting all three channels to 1.
	/// </summary>
	void OnMouseExit  () {
		float onR = 1.0f;
		Color tempR = GetComponent<SpriteRenderer>().color;
		tempR.r = onR;
		GetComponent<SpriteRenderer>().color = tempR;
		float onG = 1.0f;
		Color newColorG = GetComponent<SpriteRenderer>().color;
		newColorG.g = onG;
		GetComponent<SpriteRenderer>().color = newColorG;
		float onB = 1.0f;
		Color newColorB = GetComponent<SpriteRenderer>().color;
		newColorB.b = onB;
		GetComponent<SpriteRenderer>().color = newColorB;
	}
	
	/// <summary>
	/// Mutes all sound globally; the "On" button sets it back to 1.
	/// </summary>
	void OnMouseUpAsButton () {
		AudioListener.volume = 0;
	}
}
