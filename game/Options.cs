/*
 * Switches the main menu to its options view when this sprite is clicked. Start caches the menu
 * objects by scene name, and OnMouseDown shows the pressed sprite. Releasing the click restores
 * the up sprite, animates the camera, fades the main buttons out and fades the option controls in.
 * The click handler relies on the fields that Start fills.
 */
using UnityEngine;

public class Options : MonoBehaviour {
	/// <summary>
	/// Set in the inspector rather than found in Start; if it is left empty, the handler throws
	/// here before any fade plays.
	/// </summary>
	public UnityEngine.Camera cam;
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	/// <summary>
	/// The first six fields are the main menu's buttons and their labels, faded out in pairs; the
	/// other ten make up the options panel.
	/// </summary>
	GameObject startButton;
	GameObject start;
	GameObject optionsButton;
	GameObject options;
	GameObject exitButton;
	GameObject exit;
	GameObject optionsBackground;
	GameObject speaker;
	GameObject no;
	GameObject yes;
	GameObject backButton;
	GameObject back;
	GameObject gfxBackground;
	GameObject gfxLow;
	GameObject gfxHigh;
	GameObject gfxText;
	

	
	/// <summary>
	/// Menu objects are looked up by name; renaming one in the scene makes its field null.
	/// </summary>
	void Start () {
        startButton = GameObject.Find("StartButton");
		start = GameObject.Find("Start");
		optionsButton = GameObject.Find("OptionsButton");
		options = GameObject.Find("Options");
		exitButton = GameObject.Find("ExitButton");
		exit = GameObject.Find("Exit");
		optionsBackground = GameObject.Find("OptionsBackground");
		speaker = GameObject.Find("Speaker");
		no = GameObject.Find("No");
		yes = GameObject.Find("Yes");
		backButton = GameObject.Find("BackButton");
		back = GameObject.Find("Back");
		gfxBackground = GameObject.Find("GFXBackground");
		gfxLow = GameObject.Find("GFXLow");
		gfxHigh = GameObject.Find("GFXHigh");
		gfxText = GameObject.Find("GFXText");
		
	}
	void OnMouseDown () {
		GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	/// <summary>
	/// Fades out the main buttons, fades in the options panel and moves the camera; each object
	/// needs its clip.
	/// </summary>
	void OnMouseUpAsButton () {
		GetComponent<SpriteRenderer>().sprite = UpClick;
		cam.animation.Play("CameraMenuOptions");
		startButton.animation.Play ("FadeOut");
		start.animation.Play ("FadeOut");
		optionsButton.animation.Play ("FadeOut");
		options.animation.Play ("FadeOut");
		exitButton.animation.Play ("FadeOut");
		exit.animation.Play ("FadeOut");
		// All sixteen clips are started in the same frame, so the fade-outs and fade-ins run side
		// by side.
		optionsBackground.animation.Play ("FadeIn");
		speaker.animation.Play ("FadeIn");
		no.animation.Play ("FadeIn");
		yes.animation.Play ("FadeIn");
		backButton.animation.Play ("FadeIn");
		back.animation.Play ("FadeIn");
		gfxBackground.animation.Play ("FadeIn");
		gfxLow.animation.Play ("FadeIn");
		gfxHigh.animation.Play ("FadeIn");
		gfxText.animation.Play ("FadeIn");
	}
}
