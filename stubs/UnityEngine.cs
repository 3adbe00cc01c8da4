// Stand-in for the Unity engine: not Unity, only the members that the game's scripts call, doing
// what Unity does with them on the simulated game time of Engine (UnityPlayerLoop.cs). There are
// no scene files: GameObject.Find makes an object that a script names (untagged, at the origin,
// scale 1, a blank unit square as its art) and GetComponent adds a component that a script asks
// for. What a player would see or hear change is said through Engine.Say.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", x, y);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Bounds {
		public Vector3 min, max;
	}

	public class Object {
		internal bool destroyed;

		/// <summary>Takes effect at the end of the frame, as in Unity.</summary>
		public static void Destroy (Object obj) {
			Engine.Destroy (obj);
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = (Transform) Attach (typeof (Transform));
			Engine.objects.Add (this);
		}

		/// <summary>The stand-in's scene holds every object that a script names.</summary>
		public static GameObject Find (string name) {
			foreach (GameObject obj in Engine.objects) {
				if (obj.name == name) {
					return obj;
				}
			}
			return new GameObject (name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.FindAll (obj => obj.tag == tag).ToArray ();
		}

		/// <summary>Every object holds the components that a script asks of it.</summary>
		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return (T) Attach (typeof (T));
		}

		public T AddComponent<T> () where T : Component {
			return (T) AddComponent (typeof (T));
		}

		public Component AddComponent (Type componentType) {
			if (!Engine.loading) {
				Engine.Say (name + " gets " + componentType.Name);
			}
			return Attach (componentType);
		}

		Component Attach (Type componentType) {
			Component component = (Component) Activator.CreateInstance (componentType);
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour behaviour) {
				Engine.starting.Add (behaviour);
			}
			return component;
		}

		/// <summary>
		/// Calls the method of that name on each component, private ones too, and starts it as a
		/// coroutine where it returns IEnumerator. Tells whether any component had the method.
		/// </summary>
		public bool SendMessage (string methodName) {
			bool received = false;
			foreach (Component component in components.ToArray ()) {
				if (!component.destroyed && !destroyed) {
					received |= Engine.Call (component, methodName);
				}
			}
			return received;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	/// <summary>
	/// Position in the parent's space; setting the parent keeps the world position, and a child
	/// moves, turns and scales with its parent. The game is 2D, so only z turns.
	/// </summary>
	public class Transform : Component {
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 localEulerAngles;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint (localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint (value); }
		}

		public Vector3 eulerAngles {
			get { return parentTransform == null ? localEulerAngles : parentTransform.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parentTransform == null ? value : value - parentTransform.eulerAngles; }
		}

		Vector3 TransformPoint (Vector3 point) {
			double turn = localEulerAngles.z * Math.PI / 180;
			float x = point.x * localScale.x, y = point.y * localScale.y;
			Vector3 inParent = localPosition + new Vector3 ((float) (x * Math.Cos (turn) - y * Math.Sin (turn)), (float) (x * Math.Sin (turn) + y * Math.Cos (turn)), point.z);
			return parentTransform == null ? inParent : parentTransform.TransformPoint (inParent);
		}

		Vector3 InverseTransformPoint (Vector3 point) {
			Vector3 d = (parentTransform == null ? point : parentTransform.InverseTransformPoint (point)) - localPosition;
			double turn = localEulerAngles.z * Math.PI / 180;
			return new Vector3 ((float) (d.x * Math.Cos (turn) + d.y * Math.Sin (turn)) / localScale.x, (float) (d.y * Math.Cos (turn) - d.x * Math.Sin (turn)) / localScale.y, d.z);
		}
	}

	public class Behaviour : Component {
		public virtual bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine (string methodName) {
			Engine.Call (this, methodName);
		}

		public void StartCoroutine (System.Collections.IEnumerator routine) {
			Engine.StartRoutine (this, null, routine);
		}

		public void StopCoroutine (string methodName) {
			Engine.StopRoutines (this, methodName);
		}

		public void Invoke (string methodName, float time) {
			Engine.Schedule (this, methodName, time);
		}
	}

	/// <summary>Every renderer's art is a blank unit square around its object.</summary>
	public class Renderer : Component {
		public bool enabled = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";

		public Bounds bounds {
			get {
				Vector3 center = transform.position;
				Vector3 half = new Vector3 (0.5f, 0.5f, 0);
				return new Bounds { min = center - half, max = center + half };
			}
		}
	}

	public class TrailRenderer : Renderer {
	}

	public class BoxCollider2D : Component {
	}

	public class AudioSource : Component {
		public void Play () {
			Engine.Say ("sound " + name);
		}

		/// <summary>The stand-in plays no audio, so there is nothing to silence.</summary>
		public void Stop () {
		}
	}

	/// <summary>The art is blank, so a particle system shows nothing.</summary>
	public class ParticleSystem : Component {
		public void Play () {
		}

		public void Stop () {
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute {
		public RequireComponent (Type requiredComponent) {
		}
	}

	/// <summary>The screen is the world.</summary>
	public class Camera : Component {
		public static readonly Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
	}

	public static class Application {
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		/// <summary>Ends the current scene after the frame and loads build index n.</summary>
		public static void LoadLevel (int index) {
			Engine.pendingLevel = index;
		}

		public static void OpenURL (string url) {
			Engine.Say ("open " + url);
		}
	}

	public static class Cursor {
		public static bool visible = true;
	}

	public static class Random {
		static readonly System.Random generator = new System.Random ();

		public static float Range (float min, float max) {
			return min + (float) generator.NextDouble () * (max - min);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}

// Imported by the scripts and never called.
namespace UnityEngine.UI {
}

namespace UnityEngine.Advertisements {
}
