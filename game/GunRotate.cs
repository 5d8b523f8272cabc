/*
 * Rotates the object every frame so its right axis points toward the mouse cursor.
 */
using UnityEngine;

public class GunRotate : MonoBehaviour {
void Update () {
Vector3 dir = UnityEngine.Camera.main.WorldToScreenPoint(transform.position);
Vector3 dif = Input.mousePosition - dir;
// Atan2 gives the screen-space angle, e.g. a cursor straight above yields 90 degrees.
transform.rotation = Quaternion.Euler(new Vector3(0,0,Mathf.Atan2(dif.y, dif.x) * Mathf.Rad2Deg));
		}
}
