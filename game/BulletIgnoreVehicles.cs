/*
 * On start, makes this object's collider ignore collisions with the object tagged Player.
 */
using UnityEngine;

public class BulletIgnoreVehicles : MonoBehaviour {
	
	void Start () {
        Transform player = GameObject.FindGameObjectWithTag("Player").transform;
        Physics2D.IgnoreCollision(player.collider2D, this.collider2D);
	}
}
