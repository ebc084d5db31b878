// Stand-in for Unity (UnityEngine), which can't run here: the components that the game's scripts use.
// Nothing is drawn, heard or simulated: they hold what the host and the scripts set.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class GUITexture : Behaviour {
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;
		public Rect pixelInset;

		/// <summary>
		/// This HitTest checks pixelInset alone as screen pixels. Unity also places the texture by
		/// its transform's position in viewport space.
		/// </summary>
		public bool HitTest (Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Material : Object {
		public Texture mainTexture;
		Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat (string propertyName, float value) { floats[propertyName] = value; }
		public float GetFloat (string propertyName) { float value; floats.TryGetValue(propertyName, out value); return value; }
	}

	public class Renderer : Component {
		Material ownMaterial;

		public Material material { get { return ownMaterial ?? (ownMaterial = new Material()); } }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float pitch = 1;
		public List<AudioClip> played = new List<AudioClip>();	// stand-in only: what it played, in order

		public void Play () { played.Add(clip); }
		public void PlayOneShot (AudioClip clip) { played.Add(clip); }
	}

	public class Rigidbody : Component {
		public Vector3 centerOfMass;
		public Vector3 velocity;
	}

	public class Collider : Component { }

	public class WheelCollider : Collider {
		public float rpm, motorTorque, brakeTorque, steerAngle;
	}

	public class ConfigurableJoint : Component {
		public Rigidbody connectedBody;
	}

	public class Collision {
		public Collider collider;
	}

	public class Camera : Behaviour {
		// the enabled camera tagged MainCamera
		public static Camera main {
			get { return Host.scene.Where(g => g.activeInHierarchy && g.tag == "MainCamera" && g.camera && g.camera.enabled).Select(g => g.camera).FirstOrDefault(); }
		}

		// orthographic: one world unit a pixel, from the camera's position, along +z
		public Ray ScreenPointToRay (Vector3 position) { return new Ray(transform.position + new Vector3(position.x, position.y, 0), Vector3.forward); }
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		// each active collider is a box of its object's position and scale
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject g in Host.scene.Where(g => g.activeInHierarchy && g.collider)) {
				float d = Distance(ray, g.transform.position, g.transform.localScale);
				if (d < Mathf.Infinity && d <= nearest) {
					nearest = d;
					hitInfo.collider = g.collider;
				}
			}
			return hitInfo.collider != null;
		}

		static float Distance (Ray ray, Vector3 center, Vector3 size) {
			float near = 0, far = Mathf.Infinity;
			for (int i = 0; i < 3; i++) {
				float low = center[i] - Mathf.Abs(size[i]) / 2, high = center[i] + Mathf.Abs(size[i]) / 2;
				if (ray.direction[i] == 0) {
					if (ray.origin[i] < low || ray.origin[i] > high)
						return Mathf.Infinity;
					continue;
				}
				float a = (low - ray.origin[i]) / ray.direction[i], b = (high - ray.origin[i]) / ray.direction[i];
				near = Mathf.Max(near, Mathf.Min(a, b));
				far = Mathf.Min(far, Mathf.Max(a, b));
			}
			// A ray that starts inside a box hits it at distance 0 here. Unity's Raycast does not
			// report a collider that contains the ray's origin.
			return near <= far ? near : Mathf.Infinity;
		}
	}
}
