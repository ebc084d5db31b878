// Stand-in for Unity (UnityEngine), which can't run here: a plain replacement that lets the game's scripts run.
// Objects, GameObjects and their components; the scene is every GameObject that the host has not emptied or made a prefab.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// This is false only for null, while Unity also treats a destroyed object as false.
		/// </summary>
		public static implicit operator bool (Object o) { return o != null; }

		// copies a GameObject with its children and components into the scene
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = Copy((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent) {
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components.Where(c => !(c is Transform))) {
				// Fields are copied as they are, so a reference to another object in the original
				// tree still points into the original. Unity remaps such references to the copy.
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (Transform child in original.transform.children)
				Copy(child.gameObject, copy.transform);
			return copy;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool alive { get { return activeInHierarchy && Host.scene.Contains(this); } }

		/// <summary>
		/// This only sets the flag, while Unity also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent (string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		// the object itself first, then its active children, depth first
		public Component[] GetComponentsInChildren (Type type) {
			return Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
		}
		public T[] GetComponentsInChildren<T> () { return GetComponentsInChildren(typeof(T)).Cast<T>().ToArray(); }

		internal IEnumerable<GameObject> Tree () {
			return new[] { this }.Concat(transform.children.SelectMany(t => t.gameObject.Tree()));
		}

		// by name, or by a "parent/child" path, among active objects
		public static GameObject Find (string name) {
			string[] path = name.Split('/');
			return Host.scene.FirstOrDefault(g => g.activeInHierarchy && g.Matches(path, path.Length - 1));
		}
		bool Matches (string[] path, int i) {
			return name == path[i] && (i == 0 || (transform.parent != null && transform.parent.gameObject.Matches(path, i - 1)));
		}

		public static GameObject FindWithTag (string tag) { return Host.scene.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag); }

		// calls the method on every script of the object, as the physics engine's messages do
		public void SendMessage (string methodName, object value) {
			// A script without the method is skipped silently. Unity's SendMessage logs an error
			// when no script receives the message.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				b.Call(methodName, value);
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public sealed class Coroutine { }

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine) {
			Host.Run(this, routine);
			return new Coroutine();
		}

		// Unity calls the scripts' methods by name, private ones too
		internal object Call (string method, object value = null) {
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return null;
			return m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parentTransform; }
			set {
				// localPosition and localRotation are kept, so reparenting moves the object in the
				// world. Unity's parent setter keeps the world position instead.
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public void Rotate (Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
		public void Rotate (float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle)); }

		public void LookAt (Transform target) { LookAt(target.position); }
		public void LookAt (Vector3 worldPosition) {
			Vector3 d = worldPosition - position;
			rotation = Quaternion.Euler(Mathf.Atan2(-d.y, Mathf.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}
}
