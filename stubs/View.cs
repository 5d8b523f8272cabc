// Stand-in for what the engine shows and plays: each logs one line and keeps its value.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Camera : Behaviour {
		public float orthographicSize = 5;

		// The enabled camera on the object tagged MainCamera.
		public static Camera main {
			get {
				foreach (GameObject go in Engine.objects) {
					Camera cam = go.active && go.tag == "MainCamera" ? go.GetComponent<Camera>() : null;
					if (cam && cam.enabled) return cam;
				}
				return null;
			}
		}

		// Orthographic, on an 800×600 screen centred on the camera.
		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 d = position - transform.position;
			float pixels = 300 / orthographicSize;
			return new Vector3(400 + d.x * pixels, 300 + d.y * pixels, d.z);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) {
			Debug.Log("PlayOneShot " + name + " " + clip);
		}
	}

	public static class AudioListener {
		static float level = 1;

		public static float volume {
			get { return level; }
			set { level = value; Debug.Log("AudioListener.volume " + value); }
		}
	}

	public class Animation : Behaviour {
		public void Play (string animation = "") {
			Debug.Log(("Animation " + name + " " + animation).TrimEnd());
		}
	}

	public class RectTransform : Component {
		public enum Edge { Left, Right, Top, Bottom }

		public Rect rect;

		// The inset is kept in x (or y) and the size in width (or height).
		public void SetInsetAndSizeFromParentEdge (Edge edge, float inset, float size) {
			if (edge == Edge.Left || edge == Edge.Right) {
				rect.x = inset;
				rect.width = size;
			} else {
				rect.y = inset;
				rect.height = size;
			}
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			string line = message + "";
			Engine.log.Add(line);
			if (Engine.echo != null) Engine.echo(line);
		}

		/// <summary>
		/// This stub draws nothing; Unity shows the ray in the editor's scene view.
		/// </summary>
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) {
		}
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }

		public static void OpenURL (string url) {
			Debug.Log("OpenURL " + url);
		}

		// An unknown name logs an error and changes nothing.
		public static void LoadLevel (string name) {
			if (!Engine.scenes.ContainsKey(name)) {
				Debug.Log("error: no scene named " + name);
				return;
			}
			Debug.Log("LoadLevel " + name);
			loadedLevelName = name;
			Engine.Load(name);
		}

		public static void Quit () {
			// Here Quit only logs and the run goes on; Unity's ends the player.
			Debug.Log("Quit");
		}
	}

	public static class QualitySettings {
		static int level;

		public static int GetQualityLevel () {
			return level;
		}

		public static void SetQualityLevel (int index) {
			level = index;
			Debug.Log("QualityLevel " + index);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public float fillAmount = 1;
	}
}

namespace UnityEngine.Events {

	public class UnityEvent {
		readonly List<Action> calls = new List<Action>();

		public void AddListener (Action call) {
			calls.Add(call);
		}

		public void Invoke () {
			foreach (Action call in calls) call();
		}
	}
}
