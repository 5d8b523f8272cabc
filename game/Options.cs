using UnityEngine;

public class Options : MonoBehaviour {
	public UnityEngine.Camera cam;
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	GameObject target;
	GameObject target1;
	GameObject target2;
	GameObject target3;
	GameObject target4;
	GameObject target5;
	GameObject target00;
	GameObject target01;
	GameObject target02;
	GameObject target03;
	GameObject target04;
	GameObject target05;
	GameObject target06;
	GameObject target07;
	GameObject target08;
	GameObject target09;
	

	
	/// <summary>
	/// Menu objects are looked up by name; renaming one in the scene makes its field null.
	/// </summary>
	void Start () {
        target = GameObject.Find("StartButton");
		target1 = GameObject.Find("Start");
		target2 = GameObject.Find("OptionsButton");
		target3 = GameObject.Find("Options");
		target4 = GameObject.Find("ExitButton");
		target5 = GameObject.Find("Exit");
		target00 = GameObject.Find("OptionsBackground");
		target01 = GameObject.Find("Speaker");
		target02 = GameObject.Find("No");
		target03 = GameObject.Find("Yes");
		target04 = GameObject.Find("BackButton");
		target05 = GameObject.Find("Back");
		target06 = GameObject.Find("GFXBackground");
		target07 = GameObject.Find("GFXLow");
		target08 = GameObject.Find("GFXHigh");
		target09 = GameObject.Find("GFXText");
		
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
		target.animation.Play ("FadeOut");
		target1.animation.Play ("FadeOut");
		target2.animation.Play ("FadeOut");
		target3.animation.Play ("FadeOut");
		target4.animation.Play ("FadeOut");
		target5.animation.Play ("FadeOut");
		target00.animation.Play ("FadeIn");
		target01.animation.Play ("FadeIn");
		target02.animation.Play ("FadeIn");
		target03.animation.Play ("FadeIn");
		target04.animation.Play ("FadeIn");
		target05.animation.Play ("FadeIn");
		target06.animation.Play ("FadeIn");
		target07.animation.Play ("FadeIn");
		target08.animation.Play ("FadeIn");
		target09.animation.Play ("FadeIn");
	}
}
