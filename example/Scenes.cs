// The host's part: the three scenes the scripts load, with the objects, names, tags and fields
// they look up or are wired to. Sprites and clips are blank placeholders with a name.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using ProgressBar;
using ProgressBar.Utils;

public static class Scenes {

	/// <summary>
	/// These names are the keys Application.LoadLevel takes; any other name only logs an error.
	/// </summary>
	public static void Register () {
		Engine.Register("Main Menu", MainMenu);
		Engine.Register("VehicleLevelSelector", VehicleLevelSelector);
		Engine.Register("Level 1", Level1);
	}

	static void MainMenu () {
		// Qualified because the bare Camera in this file is another type, the one given to
		// CameraScript's settings in Level1.
		UnityEngine.Camera cam = MainCamera().GetComponent<UnityEngine.Camera>();
		cam.gameObject.AddComponent<Animation>();
		Button("OptionsButton", typeof(Options)).GetComponent<Options>().cam = cam;
		Button("ExitButton", typeof(Exit));
		Button("No", typeof(AudioListenerOff));
		Button("Yes", typeof(AudioListenerOn));
		Button("GFXLow", typeof(GFXLow));
		Button("GFXHigh", typeof(GFXHigh));
		// Plain menu objects have a sprite and an Animation but no script, so a click on one
		// reaches nothing.
		foreach (string name in new[] { "StartButton", "Start", "Options", "Exit", "OptionsBackground", "Speaker", "BackButton", "Back", "GFXBackground", "GFXText" })
			Button(name, null);
	}

	static void VehicleLevelSelector () {
		MainCamera();
		MoreGame more = new GameObject("MoreGame").AddComponent<MoreGame>();
		more.carMeshObjs = new[] { new GameObject("Car1"), new GameObject("Car2"), new GameObject("Car3") };
		// Only Car1 starts active. GameObject.Find and FindWithTag don't see the other two, and
		// they get no messages.
		more.carMeshObjs[1].SetActive(false);
		more.carMeshObjs[2].SetActive(false);
		Paralar garage = new GameObject("Garage").AddComponent<Paralar>();
		// Each public GameObject field of Paralar, the only kind GetFields without flags returns,
		// gets a new object named after the field.
		foreach (FieldInfo field in typeof(Paralar).GetFields())
			if (field.FieldType == typeof(GameObject)) field.SetValue(garage, new GameObject(field.Name));
		LevelSelectionFade fade = Button("LevelSelect", typeof(LevelSelectionFade)).GetComponent<LevelSelectionFade>();
		fade.target = Button("VehicleSel", null);
		fade.target1 = Button("LevelSel", null);
		// These three survive the next LoadLevel, which kills only objects not kept; loading this
		// scene again adds three more beside them.
		GameObject[] kept = { new GameObject("LevelSelector"), new GameObject("CarSpawner"), new GameObject("CarEnabler") };
		foreach (GameObject go in kept) UnityEngine.Object.DontDestroyOnLoad(go);
		BackToMainMenu back = Button("BackToMainMenu", typeof(BackToMainMenu)).GetComponent<BackToMainMenu>();
		back.spawner = kept[1].transform;
		back.enabler = kept[2].transform;
	}

	static void Level1 () {
		GameObject car = new GameObject("Car");
		car.tag = "Player";
		car.transform.position = new Vector3(0, 2, 0);
		car.AddComponent<Rigidbody2D>();
		car.AddComponent<Collider2D>();
		CarController drive = car.AddComponent<CarController>();
		drive.car = drive.raycast = car.transform;
		// Ground sits at y 0, two below the car. Physics2D.Raycast skips colliders whose object
		// has a Rigidbody2D, so a downward ray from the car within 2.5 finds Ground, not the car.
		drive.distToGround = 2.5f;
		new GameObject("Ground").AddComponent<Collider2D>();
		car.AddComponent<crasher>();
		// Each is tagged with its own name, so FindWithTag("K2") finds K2.
		foreach (string k in new[] { "K1", "K2", "K3" }) new GameObject(k).tag = k;

		GameObject cam = MainCamera();
		// At size 15 a world unit is 300 / 15 = 20 pixels, so the car's start at (0, 2) shows at
		// (400, 340).
		cam.GetComponent<UnityEngine.Camera>().orthographicSize = 15;
		CameraScript follow = cam.AddComponent<CameraScript>();
		follow.isNoTarget = true;
		// The game's own Camera type, not the engine's.
		follow.settings = new Camera();
		cam.AddComponent<CameraFOV>();

		GameObject bar = new GameObject("ProgressBar");
		bar.AddComponent<RectTransform>().rect = new Rect(0, 0, 320, 20);
		RectTransform fill = new GameObject("Fill").AddComponent<RectTransform>();
		fill.rect = new Rect(0, 0, 300, 20);
		ProgressBarBehaviour linear = bar.AddComponent<ProgressBarBehaviour>();
		// Private fields are filled through Set, so these names must match the scripts' fields
		// exactly.
		Set(linear, "m_FillRect", fill);
		Set(linear, "m_AttachedText", new GameObject("ProgressText").AddComponent<Text>());
		Set(linear, "OnCompleteMethods", new OnCompleteEvent());
		linear.ProgressSpeed = 120;
		linear.TriggerOnComplete = true;
		ProgressRadialBehaviour radial = new GameObject("ProgressRadial").AddComponent<ProgressRadialBehaviour>();
		Set(radial, "m_AttachedText", new GameObject("RadialText").AddComponent<Text>());
		Set(radial, "OnCompleteMethods", new OnCompleteEvent());
		radial.ProgressSpeed = 0.5f;
		radial.TriggerOnComplete = true;

		foreach (Type coin in new[] { typeof(Coin5cScript), typeof(Coin25cScript), typeof(Coin100cScript) }) {
			// Coin5cScript gives the object "Coin5c" and the clip "coin5c".
			string name = coin.Name.Replace("Script", "");
			GameObject go = new GameObject(name);
			// Because the collider is a trigger, a touch sends OnTriggerEnter2D to both objects
			// instead of a collision.
			go.AddComponent<Collider2D>().isTrigger = true;
			go.AddComponent<Animation>();
			Set(go.AddComponent(coin), "coinClip", new AudioClip { name = name.ToLower() });
		}
		new GameObject("ScoreSystem").AddComponent<ScoreSystem>();
		GameObject finish = new GameObject("Finish");
		finish.tag = "Finish";
		finish.AddComponent<Collider2D>();

		GameObject rocket = new GameObject("Rocket");
		Engine.objects.Remove(rocket);  // a prefab: outside the scene, only its clones join it
		// Parts still attach to the prefab, and Instantiate copies every part but its Transform
		// into each clone.
		rocket.AddComponent<Rigidbody2D>();
		rocket.AddComponent<Collider2D>();
		rocket.AddComponent<BulletIgnoreVehicles>();
		rocket.AddComponent<DestroyScript>().destroy = 1;
		GameObject gun = new GameObject("Gun");
		gun.AddComponent<GunRotate>();
		BulletScript shoot = gun.AddComponent<BulletScript>();
		// Instantiate on this Rigidbody2D returns the clone's Rigidbody2D, the part that matches
		// the original.
		shoot.rocket = rocket.GetComponent<Rigidbody2D>();
		shoot.flash = new GameObject("Flash").AddComponent<SpriteRenderer>();
		shoot.speed = 10;

		new GameObject("Crate").AddComponent<DestroyedCrateScript>();
		GameObject deleter = new GameObject("Deleter");
		deleter.AddComponent<Deleter>().This = deleter;
		Button("BackToVehicleSel", typeof(BackToVehicleSel));
	}

	static GameObject MainCamera () {
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		// The scene lies at z 0, so WorldToScreenPoint gives it a depth of 10.
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<UnityEngine.Camera>();
		return cam;
	}

	// A menu object: a sprite, an Animation, and the script, whose down and up sprites are set.
	static GameObject Button (string name, Type script) {
		GameObject go = new GameObject(name);
		// The sprite is named "<name> up"; this same object becomes UpClick below.
		go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name + " up" };
		go.AddComponent<Animation>();
		if (script == null) return go;
		Component b = go.AddComponent(script);
		// GetField without flags finds DownClick only when it is public. When it does, both
		// sprites are set, whatever UpClick's access is.
		if (script.GetField("DownClick") != null) {
			Set(b, "DownClick", new Sprite { name = name + " down" });
			Set(b, "UpClick", go.GetComponent<SpriteRenderer>().sprite);
		}
		return go;
	}

	// As the engine's serializer does, private fields too.
	static void Set (object script, string field, object value) {
		// When no field has that name, GetField returns null and SetValue throws
		// NullReferenceException, which Main's catch does not cover.
		script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
	}
}
