/*
 * The coroutine Start removes this object half a second after it spawns.
 */
using UnityEngine;
using System.Collections;

public class DestroyedCrateScript : MonoBehaviour {
	
	IEnumerator Start () {
		yield return new WaitForSeconds (0.5f);
		Destroy (this.gameObject);
	}
}
