using UnityEngine;

public class crasher : MonoBehaviour {

	/// <summary>
	/// How far the car has driven since the level started; the distance bar reads it.
	/// </summary>
	public static float distance;
	private float startX;

	void Start () {
		startX = transform.position.x;
	}

	void Update () {
		distance = transform.position.x - startX;
	}
}
