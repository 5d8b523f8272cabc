using UnityEngine;

public class Exit : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;

	void OnMouseDown () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = DownClick;
	}
	/// <summary>
	/// Application.Quit has no effect in the editor.
	/// </summary>
	void OnMouseUpAsButton () {
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = UpClick;
		Application.Quit();
	}
}
