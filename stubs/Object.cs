// Stand-in for the engine: objects, components and scripts, as the game's scripts use them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
		internal bool dead;

		public static implicit operator bool (Object o) {
			return o != null && !o.dead;
		}

		/// <summary>
		/// This stub gives the bare name; Unity adds the type in parentheses.
		/// </summary>
		public override string ToString () {
			return name;
		}

		// Removed at the end of the frame in which the delay has passed; a null object is ignored.
		public static void Destroy (Object obj, float t = 0) {
			if (obj) Engine.Doom(obj, t);
		}

		/// <summary>
		/// A part passed here fails the cast and throws; Unity keeps that part's whole object.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}

		// Clones the object of the original part, and its parts, into the scene, and returns the
		// clone's part that matches the original.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// A GameObject original throws at this cast; Unity accepts one.
			Component part = (Component)original;
			GameObject source = part.gameObject;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			// The parts are shallow copies, so their references still point at the source's
			// objects; Unity repoints them to the copies.
			foreach (Component c in source.components.Skip(1)) clone.components.Add(c.Clone(clone));
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone.components[source.components.IndexOf(part)];
		}

		internal virtual void Kill () {
			dead = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SetActive (bool value) {
			// No OnEnable or OnDisable is sent, as Unity sends on a change.
			active = value;
		}

		public Component GetComponent (Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T> () where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public T[] GetComponents<T> () where T : Component {
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent (Type type) {
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!GetComponent(need.type)) AddComponent(need.type);
			// Awake and OnEnable are not called here; Unity calls them during AddComponent on an
			// active object.
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// Finds see active objects only.
		public static GameObject Find (string name) {
			return Engine.objects.Find(go => go.active && go.name == name);
		}

		public static GameObject FindWithTag (string tag) {
			return Engine.objects.Find(go => go.active && go.tag == tag);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindWithTag(tag);
		}

		internal override void Kill () {
			base.Kill();
			Engine.objects.Remove(this);
			foreach (Component c in components) c.dead = true;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public Component GetComponent (Type type) {
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal Component Clone (GameObject owner) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}

		internal override void Kill () {
			base.Kill();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print (object message) {
			Debug.Log(message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 right { get { return rotation * Vector3.right; } }

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}

		public void Translate (float x, float y, float z) {
			position += rotation * new Vector3(x, y, z);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		internal Type type;

		public RequireComponent (Type type) {
			this.type = type;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}
}
