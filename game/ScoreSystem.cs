using UnityEngine;

public class ScoreSystem : MonoBehaviour {

	/// <summary>
	/// Collected coins are the garage's balance, so the score starts from the saved "para" and
	/// is saved back to it.
	/// </summary>
	public static int myScore;

	void Start () {
		myScore = PlayerPrefs.GetInt("para");
	}

	void Update () {
		if (myScore != PlayerPrefs.GetInt("para")) PlayerPrefs.SetInt("para", myScore);
	}
}
