// Stand-in for the engine's frame loop, scenes and messages; the one class the host (example/ and
// the tests) drives. A frame is 0.02 s × Time.timeScale.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> log = new List<string>();
		public static Action<string> echo;
		public static IDictionary<string, object> prefs { get { return PlayerPrefs.values; } }

		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		internal static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static int frameCount;
		static float fixedTime;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public float due;
		}

		public static void Register (string scene, Action build) {
			scenes[scene] = build;
		}

		// Empties the scene, the saved prefs, the log and the input, as a fresh start of the game.
		public static void Reset () {
			foreach (GameObject go in objects.ToArray()) go.Kill();
			PlayerPrefs.values.Clear();
			log.Clear();
			held.Clear();
			down.Clear();
			up.Clear();
			ignored.Clear();
			routines.Clear();
			doomed.Clear();
			Time.timeScale = 1;
		}

		public static void Frames (int n) {
			for (int i = 0; i < n; i++) {
				frameCount++;
				Time.deltaTime = 0.02f * Time.timeScale;
				Time.time += Time.deltaTime;
				// Physics steps come each fixedDeltaTime of game time, so a slowed frame may have none.
				while (Due(fixedTime + Time.fixedDeltaTime)) {
					fixedTime += Time.fixedDeltaTime;
					Each("FixedUpdate");
					foreach (GameObject go in objects.FindAll(go => go.active)) {
						Rigidbody2D body = go.GetComponent<Rigidbody2D>();
						if (body) body.Step(Time.fixedDeltaTime);
					}
				}
				Each("Update");
				foreach (Routine r in routines.ToArray()) {
					if (!r.owner || !r.owner.gameObject.active) routines.Remove(r);
					else if (r.frame < frameCount && Due(r.due)) {
						routines.Remove(r);
						Resume(r);
					}
				}
				Each("LateUpdate");
				foreach (KeyValuePair<Object, float> d in doomed.ToArray()) {
					if (!Due(d.Value)) continue;
					doomed.Remove(d);
					if (d.Key) d.Key.Kill();
				}
				down.Clear();
				up.Clear();
			}
		}

		// A script gets Start once, before the first message of its first frame.
		static void Each (string message) {
			foreach (GameObject go in objects.FindAll(go => go.active))
				foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>()) {
					if (!go.active || !script || !script.enabled) continue;
					if (started.Add(script)) Call(script, "Start", null);
					if (script) Call(script, message, null);
				}
		}

		// Sends a message to the enabled scripts of an active object.
		public static void Send (GameObject go, string message, object arg = null) {
			if (!go || !go.active) return;
			foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
				if (script && script.enabled) Call(script, message, arg);
		}

		// A and B meet: triggers if either collider is one, else a collision.
		public static void Touch (GameObject a, GameObject b) {
			Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
			if (!ca || !cb || ignored.Contains((ca, cb))) return;
			if (ca.isTrigger || cb.isTrigger) {
				Send(a, "OnTriggerEnter2D", cb);
				Send(b, "OnTriggerEnter2D", ca);
			} else {
				Send(a, "OnCollisionEnter2D", new Collision2D { gameObject = b });
				Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = a });
			}
		}

		public static void Hold (string key) {
			if (held.Add(key)) down.Add(key);
		}

		public static void Release (string key) {
			if (held.Remove(key)) up.Add(key);
		}

		public static void Mouse (float x, float y) {
			Input.mousePosition = new Vector3(x, y, 0);
		}

		internal static void Load (string scene) {
			foreach (GameObject go in objects.ToArray())
				if (!go.kept) go.Kill();
			scenes[scene]();
		}

		// Times add up in steps of 0.02, so a time counts as reached within a small margin.
		static bool Due (float time) {
			return time <= Time.time + 0.0001f;
		}

		internal static void Doom (Object obj, float t) {
			doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		// Messages are found by name, private ones too; one that returns IEnumerator runs as a coroutine.
		static void Call (MonoBehaviour script, string message, object arg) {
			MethodInfo m = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try {
				IEnumerator steps = m.Invoke(script, m.GetParameters().Length == 0 ? null : new[] { arg }) as IEnumerator;
				if (steps != null) Resume(new Routine { owner = script, steps = steps });
			} catch (TargetInvocationException e) {
				Fail(script, message, e.InnerException);
			}
		}

		static void Resume (Routine r) {
			try {
				if (!r.steps.MoveNext()) return;
			} catch (Exception e) {
				Fail(r.owner, "coroutine", e);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.frame = frameCount;
			r.due = Time.time + (wait == null ? 0 : wait.seconds);
			routines.Add(r);
		}

		// As the engine does, a script's exception is logged and the frame goes on.
		static void Fail (MonoBehaviour script, string message, Exception e) {
			Debug.Log("error: " + e.GetType().Name + " in " + script.GetType().Name + "." + message + ": " + e.Message);
		}
	}
}
