// Stand-in for the Unity engine (UnityEngine): only the members the scripts call, with no
// renderer, no audio output and no physics engine. The host side is in Engine.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		internal GameObject go;
		internal bool dead;
		public string name { get { return go.label; } set { go.label = value; } }

		// Unity's test: false for null or destroyed.
		public static implicit operator bool(Object o) { return o != null && !o.dead; }

		// At once, a GameObject with its components or one component.
		public static void Destroy(Object o) {
			if (!o) return;
			o.dead = true;
			if (o == o.go) {
				Engine.objects.Remove(o.go);
				foreach (Component c in o.go.components) c.dead = true;
			} else o.go.components.Remove((Component)o);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// The rotation argument is ignored and the copy keeps the original's name, unlike
			// Unity, which applies the rotation and appends "(Clone)" to the copy's name.
			GameObject g = (GameObject)original.MemberwiseClone();
			g.go = g;
			g.components = new List<Component>();
			foreach (Component c in original.go.components) {
				// Each copied component is a shallow copy, so a copied Renderer holds the very
				// same Material object as the original and a colour change shows on both; in
				// Unity, renderer.material gives each renderer its own instance.
				Component k = (Component)c.MemberwiseClone();
				k.go = g;
				g.components.Add(k);
			}
			g.transform = g.GetComponent<Transform>();
			g.transform.position = position;
			Engine.objects.Add(g);
			return g;
		}

		public static void DontDestroyOnLoad(Object o) { o.go.kept = true; }
	}

	public class GameObject : Object {
		internal string label;
		internal bool active = true, kept;
		internal GameObject parent;
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) {
			go = this;
			label = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (parent == null || parent.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }
		public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.go = this;
			components.Add(c);
			return c;
		}
		public static GameObject Find(string name) { return Engine.objects.Find(g => g.label == name && g.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.Find(g => g.tag == tag && g.activeInHierarchy); }
	}

	public class Component : Object {
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public class MonoBehaviour : Component {
		internal bool woken;
	}

	public class Transform : Component { public Vector3 position; }
	public class Rigidbody : Component { public Vector3 velocity; }
	public class Collider : Component { }
	public class Renderer : Component { public Material material = new Material(); }
	public class Material { public Color color; }
	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true from then on and no clip is needed, unlike Unity, where it turns
		/// false once the clip has finished and Play without a clip plays nothing.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Quaternion { public static Quaternion identity; }

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		// A step of at most maxDistanceDelta along the line to target, never past it.
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float d = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
			if (d <= maxDistanceDelta || d == 0) return target;
			float k = maxDistanceDelta / d;
			return new Vector3(current.x + dx * k, current.y + dy * k, current.z + dz * k);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { int v; ints.TryGetValue(key, out v); return v; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		// The level loads at the start of the next frame; one not in the build is not loaded.
		public static void LoadLevel(int index) { if (index >= 0 && index < Engine.scenes.Length) Engine.pending = index; }
		public static void LoadLevel(string name) { LoadLevel(Array.IndexOf(Engine.scenes, name)); }
	}

	public enum KeyCode { Space }

	public static class Input {
		public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum TouchScreenKeyboardType { Default }

	public class TouchScreenKeyboard {
		// Set by the host when the user closes the keyboard.
		public bool done;
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type) {
			return Engine.keyboard = new TouchScreenKeyboard();
		}
	}
}
