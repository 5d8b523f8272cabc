/*
 * Drives a 2D car from saved upgrade values: Start reads fuel, power, speed tier and shield level
 * from PlayerPrefs and shows one shield object per level. Each Update burns fuel, casts a ray
 * downward to decide grounding, checks the car's facing for being upside down, and applies drive
 * force, reverse force and torque from input while easing the camera zoom. FixedUpdate clamps
 * velocity to maxSpeed, which empty fuel or touching the Finish tag sets to zero.
 */
using UnityEngine;

public class CarController : MonoBehaviour {

	public int zoom = 10;
	public int normal = 15;
	public float smooth = 5;
	public float distToGround = 1.0f;

	public float maxSpeed = 330;
	public float Rotation = 750f;
	public Transform car;
	public Transform fwheel;
	public Transform bwheel;
	public int power = 1400;
	public int reverse;
	private Vector2 max;
	public bool on_roof;
	public bool isgrounded;
	public Transform raycast;
	public bool isRaycastDebug;
	
	public int kalkan;
	public int speed;

	private float distance;
	public Vector2 force;
	private Vector3 trigfunction;

	public float benzin = 20;

	public GameObject k1;
	public GameObject k2;
	public GameObject k3;

	void  Start () {

		max.Set (8, 8);
		//Benzin hesaplamasi
		benzin = PlayerPrefs.GetFloat("benzin");

		// A missing key returns 0, giving no forward drive force.
		power = PlayerPrefs.GetInt("guc");

		speed = PlayerPrefs.GetInt("speed");
			// Speed tiers 0 to 3 map to 330, 350, 370 and 390; any other value keeps the
			// inspector's maxSpeed.
			if (speed == 0) maxSpeed = 330;
			if (speed == 1) maxSpeed = 350;
			if (speed == 2) maxSpeed = 370;
			if (speed == 3) maxSpeed = 390;

		kalkan = PlayerPrefs.GetInt("kalkan");	
		k1 = GameObject.FindWithTag("K1");
		k2 = GameObject.FindWithTag("K2");
		k3 = GameObject.FindWithTag("K3");
		// Shield level n activates the first n of k1 to k3, e.g. 2 shows k1 and k2; these must be
		// active objects tagged K1 to K3, because FindWithTag does not find inactive ones.
		if (kalkan == 0) {	
			k1.SetActive(false);
			k2.SetActive(false);
			k3.SetActive(false);
		}
		if (kalkan == 1) {	
			k1.SetActive(true);
			k2.SetActive(false);
			k3.SetActive(false);
		}
		if (kalkan == 2) {	
			k1.SetActive(true);
			k2.SetActive(true);
			k3.SetActive(false);
		}
		if (kalkan == 3) {	
			k1.SetActive(true);
			k2.SetActive(true);
			k3.SetActive(true);
		}						
	}
	
	void  Update (){
		
		//Benzin hesaplamasi devam etmekte
		if (benzin > 0) benzin -= Time.deltaTime;
		// Once fuel is zero this runs every frame: speed is capped at zero and the fail flag is
		// saved each time.
		if (benzin <= 0) {
			Debug.Log("GAME OVER");
			maxSpeed = 0;
			PlayerPrefs.SetInt("fail", 1);
		}
		
		if (isRaycastDebug)
			Debug.DrawRay(raycast.position, -Vector2.up * distToGround , Color.red);
		
		RaycastHit2D hit = Physics2D.Raycast(raycast.position, -Vector2.up, distToGround);
		// Distance is negative when the ray hits below the car; a miss leaves the car ungrounded.
		distance = hit.point.y - transform.position.y;

		// The car's local right axis in world space is both the drive direction and the
		// upside-down test: a negative x means it faces left; exactly zero leaves on_roof
		// unchanged.
		trigfunction = car.TransformDirection(Vector3.right);
		force.Set(trigfunction.x, trigfunction.y);
		if (trigfunction.x < 0) on_roof = true; 
		if (trigfunction.x > 0) on_roof = false;
		// Grounded only when the ray hits something more than one unit below the pivot, e.g. a hit
		// at y 3 with the car at y 5 gives -2.
		if (hit.collider != null && distance < -1) isgrounded = true;
		if (hit.collider == null || distance > -1) isgrounded = false;
		// Converts per-frame force to a per-physics-step scale, e.g. at 60 fps with a 0.02 fixed
		// step it is about 0.83.
		float stepScale = Time.deltaTime / Time.fixedDeltaTime;
		
		// W or S lerps the camera toward zoom; only with neither held does it go back to normal.
		if (isgrounded == true && on_roof != true ) {
			if (CFInput.GetKey(KeyCode.W)) {
				rigidbody2D.AddForce(force * power * stepScale);
				UnityEngine.Camera.main.orthographicSize = Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, zoom, Time.deltaTime * smooth);
			} else if (!CFInput.GetKey(KeyCode.S)) {
				UnityEngine.Camera.main.orthographicSize = Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, normal, Time.deltaTime * smooth);	
			}
			if (CFInput.GetKey(KeyCode.S)) {
				// reverse is 0 unless set in the inspector, in which case S adds no force.
				rigidbody2D.AddForce(force * -reverse * stepScale);
				UnityEngine.Camera.main.orthographicSize = Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, zoom, Time.deltaTime * smooth);
			} else if (!CFInput.GetKey(KeyCode.W)) {
				UnityEngine.Camera.main.orthographicSize = Mathf.Lerp(UnityEngine.Camera.main.orthographicSize, normal, Time.deltaTime * smooth);	
			}
		}
		
		// Torque is applied whether or not the car is grounded, so it can also tilt in the air.
		if (CFInput.GetKey(KeyCode.A)) rigidbody2D.AddTorque(7500f * stepScale);
		if (CFInput.GetKey(KeyCode.D)) rigidbody2D.AddTorque(-7500f * stepScale);
	
		
		
		// R puts an upside-down car upright and then lifts it 3 units up.
		if (on_roof == true && Input.GetKeyDown(KeyCode.R)) {
			transform.eulerAngles = new Vector3(0, 0, 0);
			transform.Translate(0, 3, 0);
			
		}
		
	}
	
	/// <summary>
	/// Touching a Finish-tagged collider stops the car through FixedUpdate's speed clamp.
	/// </summary>
	void  OnCollisionEnter2D (Collision2D hit){
		if (hit.gameObject.tag == "Finish") {
			Debug.Log("Araba Finishe Degdi");
			maxSpeed = 0;
		}
	}
	/// <summary>
	/// Scales velocity down to maxSpeed while keeping its direction; with maxSpeed at 0 the car is
	/// held still.
	/// </summary>
	void  FixedUpdate (){
		
		if (rigidbody2D.velocity.magnitude > maxSpeed)
			rigidbody2D.velocity = rigidbody2D.velocity.normalized * maxSpeed;
		
	}
}
