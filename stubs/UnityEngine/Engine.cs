// Stand-in for Unity (UnityEngine), which can't run here: time, input, application, resources, downloads and coroutines,
// and Host, the stand-in's own part that plays Unity's player loop for the host (example/ and the tests).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine {

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { S = 115, W = 119 }
	public enum RuntimePlatform { WindowsPlayer = 2, IPhonePlayer = 8, Android = 11 }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	// the host sets the state
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition, acceleration;
		internal static bool mouseDown, mouseUp;

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches[index]; }
		public static bool GetMouseButton (int button) { return button == 0 && Host.mouseButton; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && mouseUp; }
		public static bool GetKey (KeyCode key) { return Host.keys.Contains(key); }
	}

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static string loadedLevelName;

		// there are no scene files: the scene is emptied and the host builds the next one
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Host.Clear();
		}

		// there is no browser
		public static void OpenURL (string url) {
			Host.urls.Add(url);
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Resources {
		// what the host registered under that path; any other path is art, a blank texture
		public static Object Load (string path) {
			Object prefab;
			return Host.prefabs.TryGetValue(path, out prefab) ? prefab : new Texture2D { name = path };
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	// downloads for real, http and file URLs, before the constructor returns
	public class WWW {
		static HttpClient http = new HttpClient();
		string url;
		byte[] bytes = new byte[0];
		public string error;

		public WWW (string url) {
			this.url = url;
			try {
				Uri uri = new Uri(url);
				bytes = uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : http.GetByteArrayAsync(uri).Result;
			} catch (Exception e) {
				error = e.GetBaseException().Message;
			}
		}

		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public Texture2D texture { get { return new Texture2D { name = url }; } }
	}

	// stand-in only: the host's side of Unity, its player loop, input devices and prefabs
	public static class Host {
		internal static List<GameObject> scene = new List<GameObject>();
		internal static Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		static List<Routine> routines = new List<Routine>();
		static int frame;
		static bool wasPressed;
		public static bool mouseButton;
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static List<string> urls = new List<string>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float until;
			public int frame;
		}

		// out of the scene, for Resources.Load
		public static void RegisterPrefab (string path, GameObject prefab) {
			prefabs[path] = prefab;
			scene.RemoveAll(prefab.Tree().Contains);
		}

		internal static void Clear () {
			scene.Clear();
			routines.Clear();
		}

		// a new player: empty scene, no input, time at 0
		public static void Reset () {
			Clear();
			prefabs.Clear();
			urls.Clear();
			keys.Clear();
			mouseButton = wasPressed = false;
			Input.touches = new Touch[0];
			Input.mousePosition = Input.acceleration = Vector3.zero;
			Time.time = 0;
			Time.timeScale = 1;
			Application.platform = RuntimePlatform.WindowsPlayer;
			Application.loadedLevelName = null;
		}

		// one frame: Start once, FixedUpdate, Update, LateUpdate, then the coroutines that are due
		public static void Frame (float deltaTime = 0.02f) {
			frame++;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.mouseDown = mouseButton && !wasPressed;
			Input.mouseUp = !mouseButton && wasPressed;
			wasPressed = mouseButton;
			List<MonoBehaviour> scripts = scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
			foreach (MonoBehaviour b in scripts.Where(b => !b.started).ToList()) {
				if (!b.gameObject.alive)
					continue;
				b.started = true;
				IEnumerator routine = b.Call("Start") as IEnumerator;
				if (routine != null)
					b.StartCoroutine(routine);
			}
			foreach (string method in new[] { "FixedUpdate", "Update", "LateUpdate" })
				foreach (MonoBehaviour b in scripts)
					if (b.enabled && b.gameObject.alive)
						b.Call(method);
			foreach (Routine r in routines.ToList())
				if (r.frame < frame && Time.time >= r.until && r.owner.gameObject.alive)
					Step(r);
		}

		internal static void Run (MonoBehaviour owner, IEnumerator steps) {
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
		}

		// runs to the next yield: null waits a frame, WaitForSeconds game time, a WWW is already done
		static void Step (Routine r) {
			r.frame = frame;
			if (!r.steps.MoveNext()) {
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.until = wait == null ? 0 : Time.time + wait.seconds;
		}
	}
}
