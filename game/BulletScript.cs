using UnityEngine;

public class BulletScript : MonoBehaviour {

	/// <summary>
	/// Prefab cloned per shot; its velocity is set along this object's right axis.
	/// </summary>
	public Rigidbody2D rocket;
	public Renderer flash;
	public float speed = 10f;

	void Start () {
		flash.renderer.enabled = false;
	}

	void FireRocket () {
		Rigidbody2D rocketClone = (Rigidbody2D) Instantiate(rocket, transform.position, transform.rotation);
		rocketClone.velocity = transform.right * speed;
	}

	/// <summary>
	/// Input is polled each frame, so every press fires; the flash shows for that frame.
	/// </summary>
	void Update () {
        if (Input.GetButtonDown("Fire1")) {
				FireRocket();
				flash.renderer.enabled = true;
			} else {
				flash.renderer.enabled = false;
			}
	}
}
