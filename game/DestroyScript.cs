/*
 * Destroys its own game object destroy seconds after it starts.
 */
using UnityEngine;

public class DestroyScript : MonoBehaviour {

	public float destroy = 1;
	
	void Start () {
		Destroy(this.gameObject, destroy);
	}
}
