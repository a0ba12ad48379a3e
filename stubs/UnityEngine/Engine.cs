// Host side of the Unity stand-in, not Unity's API: what the Unity player does around the
// scripts (scenes, frames, key presses, trigger contacts), for example/ and the tests.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static string[] scenes = new string[0];
		public static Action<int> builder;
		public static TouchScreenKeyboard keyboard;
		internal static int pending = -1;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static void Clear() {
			objects.Clear();
			PlayerPrefs.ints.Clear();
			keys.Clear();
			Time.timeScale = 1;
			pending = -1;
			keyboard = null;
		}

		// Removes all but the objects kept by DontDestroyOnLoad and builds the scene.
		public static void Load(int index) {
			pending = -1;
			foreach (GameObject g in objects.ToArray()) if (!g.kept) Object.Destroy(g);
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index];
			builder(index);
		}

		// An asset: Instantiate copies it, Find does not see it.
		public static GameObject Prefab(string name) {
			GameObject g = new GameObject(name);
			objects.Remove(g);
			return g;
		}

		public static void Press(KeyCode key) { keys.Add(key); }

		public static void Touch(GameObject entered, GameObject entering) {
			foreach (MonoBehaviour b in Behaviours(entered)) Send(b, "OnTriggerEnter", entering.GetComponent<Collider>());
		}

		public static void Frame(float seconds) {
			if (pending >= 0) Load(pending);
			Time.deltaTime = seconds * Time.timeScale;
			// New behaviours wake before any Update, with those made while waking.
			for (List<MonoBehaviour> news; (news = Behaviours(null).FindAll(b => !b.woken)).Count > 0; )
				foreach (MonoBehaviour b in news) {
					if (!Live(b)) continue;
					b.woken = true;
					Send(b, "Awake");
					Send(b, "OnEnable");
					Send(b, "Start");
				}
			foreach (MonoBehaviour b in Behaviours(null)) Send(b, "FixedUpdate");
			foreach (GameObject g in objects.ToArray()) {
				Rigidbody r = g.GetComponent<Rigidbody>();
				if (r && g.activeInHierarchy) {
					g.transform.position.x += r.velocity.x * Time.deltaTime;
					g.transform.position.y += r.velocity.y * Time.deltaTime;
					g.transform.position.z += r.velocity.z * Time.deltaTime;
				}
			}
			foreach (MonoBehaviour b in Behaviours(null)) Send(b, "Update");
			keys.Clear();
		}

		// The behaviours of one object, or of every active one.
		static List<MonoBehaviour> Behaviours(GameObject only) {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in objects) if ((only == null || g == only) && g.activeInHierarchy)
				foreach (Component c in g.components) if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		// Not removed or hidden since the list was made.
		static bool Live(MonoBehaviour b) { return b && b.gameObject.activeInHierarchy; }

		// Calls a script's own method by name, if it has one.
		static void Send(MonoBehaviour b, string message, params object[] args) {
			if (!Live(b)) return;
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
