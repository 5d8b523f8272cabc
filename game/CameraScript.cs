/*
 * Makes the camera follow the Player-tagged object at fixed horizontal and vertical offsets kept
 * in a small serializable settings class.
 */
using UnityEngine;
using System.Collections;

	/// <summary>
	/// Declared in the global namespace, this type hides UnityEngine.Camera for other
	/// global-namespace scripts, so they must write UnityEngine.Camera to reach Unity's camera.
	/// </summary>
	[System.Serializable]
	public class Camera {
		public bool enabled = true;
		public float verticalOffset = 2;
		public float horizontalOffset = 2;
	}

	public class CameraScript : MonoBehaviour {
		
		private Transform target;
		public bool isNoTarget;
		public Camera settings;

		/// <summary>
		/// Looks up the Player after 0.1 s, and only when isNoTarget is set; otherwise target stays
		/// null and LateUpdate never moves the camera.
		/// </summary>
		IEnumerator Start () {
			yield return new WaitForSeconds(0.1f);
			if (isNoTarget) target = GameObject.FindWithTag("Player").transform;
		}

		/// <summary>
		/// LateUpdate runs after every Update, so the camera moves after the target's own movement
		/// this frame.
		/// </summary>
		void LateUpdate () {
			if (target)
			MoveCamera(); 
		}

		/// <summary>
		/// Z is left untouched so the camera keeps its depth.
		/// </summary>
		void MoveCamera () {
			Vector3 position = transform.position;
			position.x = target.position.x + settings.horizontalOffset;
			position.y = target.position.y + settings.verticalOffset;
			transform.position = position;
		}
	}
