using UnityEngine;

public class AudioListenerOff : MonoBehaviour {
	
	/// <summary>
	/// Hover tints the sprite red by setting green and blue to 0; each channel is read and written
	/// back separately.
	/// </summary>
	void OnMouseEnter () {
		float onR = 1.0f;
		Color tempR = (this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
		tempR.r = onR;
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = tempR;
		float onG = 0;
		Color newColorG = (this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
		newColorG.g = onG;
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = newColorG;
		float onB = 0;
		Color newColorB = (this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
		newColorB.b = onB;
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = newColorB;
	}

	/// <summary>
	/// Leaving restores white by setting all three channels to 1.
	/// </summary>
	void OnMouseExit  () {
		float onR = 1.0f;
		Color tempR = (this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
		tempR.r = onR;
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = tempR;
		float onG = 1.0f;
		Color newColorG = (this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
		newColorG.g = onG;
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = newColorG;
		float onB = 1.0f;
		Color newColorB = (this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color;
		newColorB.b = onB;
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).color = newColorB;
	}
	
	/// <summary>
	/// Mutes all sound globally; the "On" button sets it back to 1.
	/// </summary>
	void OnMouseUpAsButton () {
		AudioListener.volume = 0;
	}
}
