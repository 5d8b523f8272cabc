/*
 * Coin worth 100 that the Player picks up: it drops its collider so it scores only once, plays its
 * animation and sound, and is destroyed a second later.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof (AudioSource))]
public class Coin100cScript : MonoBehaviour {

	public AudioClip coinClip;

	IEnumerator OnTriggerEnter2D (Collider2D hit){
		if (hit.gameObject.tag == "Player") {
			Destroy(collider2D);
			ScoreSystem.myScore += 100;
			animation.Play();
			audio.PlayOneShot(coinClip);
			yield return new WaitForSeconds(1);
			Destroy(gameObject,0);	
		}
	}
}
