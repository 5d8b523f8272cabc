/*
 * Each release of C toggles a zoom flag, and every frame the main camera's orthographic size eases
 * toward zoom or normal.
 */
using UnityEngine;

public class CameraFOV : MonoBehaviour {

	public int zoom = 10;
	public int normal = 15;
	public float smooth = 5;
	private bool isZoomed;

	void Update () {

		if (Input.GetKeyUp(KeyCode.C)) isZoomed = !isZoomed;
		if (isZoomed) {
			// Lerping by deltaTime times smooth closes a fraction of the gap each frame, e.g. 0.02
			// * 5 gives 10% per frame.
			UnityEngine.Camera.main.orthographicSize = Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, zoom, Time.deltaTime * smooth);
		} else {
			UnityEngine.Camera.main.orthographicSize = Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, normal, Time.deltaTime * smooth);	
		}

	}
}
