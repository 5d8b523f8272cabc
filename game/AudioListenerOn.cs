using UnityEngine;

public class AudioListenerOn : MonoBehaviour {
	
	/// <summary>
	/// Hover tints the sprite green by setting red and blue to 0.
	/// </summary>
	void OnMouseEnter () {
		float onR = 0;
		Color tempR = GetComponent<SpriteRenderer>().color;
		tempR.r = onR;
		GetComponent<SpriteRenderer>().color = tempR;
		float onG = 1.0f;
		Color newColorG = GetComponent<SpriteRenderer>().color;
		newColorG.g = onG;
		GetComponent<SpriteRenderer>().color = newColorG;
		float onB = 0;
		Color newColorB = GetComponent<SpriteRenderer>().color;
		newColorB.b = onB;
		GetComponent<SpriteRenderer>().color = newColorB;
	}

	/// <summary>
	/// Leaving restores white by setting all channels to 1.
	/// </summary>
	void OnMouseExit  () {
		float onR = 1f;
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
	/// Restores full global volume.
	/// </summary>
	void OnMouseUpAsButton () {
		AudioListener.volume = 1;
	}
}
