using UnityEngine;
using System.Collections;

	/// <summary>
	/// This class shadows UnityEngine.Camera in this project, which is why other scripts write the
	/// full name.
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
		/// Waits 0.1 s so the player object can exist first; the target is assigned only when
		/// isNoTarget is true.
		/// </summary>
		IEnumerator Start () {
			bool roof = true;
			yield return new WaitForSeconds(0.1f);
			if (isNoTarget == roof ) target = GameObject.FindWithTag("Player").transform;
		}

		void LateUpdate () {
			if (target)
			MoveCamera(); 
		}

		/// <summary>
		/// X and Y are written in two steps; Z is left untouched so the camera keeps its depth.
		/// </summary>
		void MoveCamera () {
			float aX1 = target.position.x + settings.horizontalOffset;
			Vector3 posX = transform.position;
			posX.x = aX1;
			transform.position = posX;
			float aY1 = target.position.y + settings.verticalOffset;
			Vector3 posY = transform.position;
			posY.y = aY1;
			transform.position = posY;
		}
	}
