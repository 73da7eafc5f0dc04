// Stand-in for the Unity engine: the frame loop and scene loading that the host drives, and the
// static services (Time, Screen, Input, Application, Debug, PlayerPrefs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();
		// The host's scene builders, by the names that Application.LoadLevel takes.
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pendingLevel;
		static readonly Dictionary<Object, float> pendingDestroy = new Dictionary<Object, float>();
		static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static void LoadLevel (string name) {
			foreach (GameObject go in objects.ToArray()) { Kill(go); }
			pendingDestroy.Clear();
			routines.Clear();
			touching.Clear();
			Application.loadedLevelName = name;
			Time.timeSinceLevelLoad = 0;
			scenes[name]();
		}

		// Takes an object and its children out of the scene: it is then a prefab for Instantiate.
		public static void MakePrefab (GameObject go) {
			objects.Remove(go);
			foreach (Transform child in go.transform.children) { MakePrefab(child.gameObject); }
		}

		// One frame: physics, Start and Update, coroutines, LateUpdate, OnGUI, then destroys and a level load.
		public static void Frame () {
			float dt = Time.deltaTime;
			Physics(dt);
			foreach (MonoBehaviour b in Behaviours()) { StartOnce(b); }
			foreach (MonoBehaviour b in Behaviours()) { StartOnce(b); Send(b, "Update"); }
			foreach (var r in routines.ToArray()) {
				if (!Live(r.Key) || !Advance(r.Value)) { routines.Remove(r); }
			}
			foreach (MonoBehaviour b in Behaviours()) { Send(b, "LateUpdate"); }
			// As in Unity, OnGUI runs for the input events, then again to draw.
			foreach (bool events in new[] { true, false }) {
				GUI.BeginFrame(events);
				foreach (MonoBehaviour b in Behaviours()) { Send(b, "OnGUI"); }
			}
			Time.timeSinceLevelLoad += dt;
			foreach (var d in pendingDestroy.Where(d => d.Value <= Time.timeSinceLevelLoad).ToArray()) {
				pendingDestroy.Remove(d.Key);
				if (d.Key is GameObject) { Kill((GameObject)d.Key); } else { d.Key.destroyed = true; }
			}
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				LoadLevel(level);
			}
		}

		static List<MonoBehaviour> Behaviours () {
			return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
		}
		static bool Live (MonoBehaviour b) { return !b.destroyed && b.gameObject.activeInHierarchy; }
		static void StartOnce (MonoBehaviour b) {
			if (!b.started && Live(b)) { b.started = true; Send(b, "Start"); }
		}

		// Calls a script's message method, if it has one; an exception is printed, as Unity logs it.
		static void Send (MonoBehaviour b, string message, params object[] args) {
			if (!b.started || !Live(b)) { return; }
			Type type = b.GetType();
			MethodInfo m;
			if (!methods.TryGetValue(type.FullName + "." + message, out m)) {
				m = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[type.FullName + "." + message] = m;
			}
			if (m == null) { return; }
			try { m.Invoke(b, args); }
			catch (TargetInvocationException e) { Console.WriteLine("exception: " + e.InnerException); }
		}

		static void Physics (float dt) {
			foreach (GameObject go in objects.Where(o => o.activeInHierarchy).ToArray()) {
				Rigidbody rb = go.rigidbody;
				if (rb == null) { continue; }
				// Only force and drag move a body here: no gravity is applied, unlike Unity, where
				// a Rigidbody falls under gravity by default, and rotation is never simulated.
				rb.velocity = rb.velocity + rb.force / rb.mass * dt;
				rb.force = Vector3.zero;
				rb.velocity = rb.velocity * Mathf.Clamp01(1 - rb.drag * dt);
				go.transform.position = go.transform.position + rb.velocity * dt;
			}
			// An overlap that begins between two boxes, either one a trigger, is a trigger enter.
			List<BoxCollider> boxes = objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<BoxCollider>()).Where(c => c != null).ToList();
			var now = new HashSet<Tuple<Collider, Collider>>();
			var begun = new List<Tuple<Collider, Collider>>();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					if (!Overlap(boxes[i], boxes[j])) { continue; }
					var pair = Tuple.Create<Collider, Collider>(boxes[i], boxes[j]);
					now.Add(pair);
					if (!touching.Contains(pair)) { begun.Add(pair); }
				}
			}
			touching = now;
			foreach (var pair in begun) {
				bool trigger = pair.Item1.isTrigger || pair.Item2.isTrigger;
				// Only the start of an overlap is reported, for any two boxes; Unity also sends
				// exit and stay messages and needs a Rigidbody on one side.
				Notify(pair.Item1, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)pair.Item2 : new Collision { collider = pair.Item2 });
				Notify(pair.Item2, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)pair.Item1 : new Collision { collider = pair.Item1 });
			}
		}
		static void Notify (Collider c, string message, object arg) {
			foreach (MonoBehaviour b in c.gameObject.components.OfType<MonoBehaviour>().ToArray()) { StartOnce(b); Send(b, message, arg); }
		}
		static bool Overlap (BoxCollider a, BoxCollider b) {
			Vector3 d = (a.transform.position + a.center) - (b.transform.position + b.center);
			// Boxes are compared along the world axes at their given size, so rotation and scale
			// are ignored, unlike Unity, whose box colliders turn and scale with their transform.
			return Math.Abs(d.x) * 2 < a.size.x + b.size.x && Math.Abs(d.y) * 2 < a.size.y + b.size.y && Math.Abs(d.z) * 2 < a.size.z + b.size.z;
		}

		internal static void StartCoroutine (MonoBehaviour b, IEnumerator routine) {
			if (Advance(routine)) { routines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(b, routine)); }
		}
		// Runs a routine on to its next wait for a frame; a WWW it yields is done already. False once it has ended.
		static bool Advance (IEnumerator routine) {
			do {
				if (!routine.MoveNext()) { return false; }
			} while (routine.Current is WWW);
			return true;
		}

		internal static void Destroy (Object obj, float t) {
			float at = Time.timeSinceLevelLoad + t, old;
			if (!pendingDestroy.TryGetValue(obj, out old) || at < old) { pendingDestroy[obj] = at; }
		}
		static void Kill (GameObject go) {
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components) { c.destroyed = true; }
			foreach (Transform child in go.transform.children.ToArray()) { Kill(child.gameObject); }
			go.transform.parent = null;
		}

		// Copies the prefab's whole hierarchy and components; fields that point inside the prefab
		// point at the copy's own objects.
		internal static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone(original, null, map);
			foreach (Object o in map.Values.ToArray()) {
				if (o is Component) { Remap((Component)o, map); }
			}
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			return copy;
		}
		static GameObject Clone (GameObject original, Transform parent, Dictionary<Object, Object> map) {
			GameObject go = new GameObject(original.name);
			go.tag = original.tag;
			go.SetActive(original.activeSelf);
			go.transform.parent = parent;
			go.transform.localPosition = original.transform.localPosition;
			go.transform.localRotation = original.transform.localRotation;
			map[original] = go;
			map[original.transform] = go.transform;
			foreach (Component c in original.components) {
				if (c is Transform) { continue; }
				Component copy = (Component)c.Copy();
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in original.transform.children) { Clone(child.gameObject, go.transform, map); }
			return go;
		}
		static void Remap (Component c, Dictionary<Object, Object> map) {
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = f.GetValue(c);
					Object target;
					if (value is Object && map.TryGetValue((Object)value, out target)) { f.SetValue(c, target); }
					else if (value is Array) {
						Array array = (Array)((Array)value).Clone();
						for (int i = 0; i < array.Length; i++) {
							if (array.GetValue(i) is Object && map.TryGetValue((Object)array.GetValue(i), out target)) { array.SetValue(target, i); }
						}
						f.SetValue(c, array);
					}
				}
			}
		}
	}

	// One frame is 0.02 s of game time, scaled by timeScale.
	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// Every frame is exactly 0.02 s times timeScale, unlike Unity, where deltaTime is the
		/// measured length of the last frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
		public static float timeSinceLevelLoad;
	}

	public static class Screen {
		/// <summary>
		/// A fixed 1280 by 720 screen, unlike Unity, which reports the real window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Input {
		public static readonly HashSet<string> keys = new HashSet<string>();
		public static Vector3 acceleration;
		public static bool GetKey (string name) { return keys.Contains(name); }
	}

	public static class Application {
		public static string loadedLevelName;
		// The level is loaded at the end of the frame.
		public static void LoadLevel (string name) { Engine.pendingLevel = name; }
		/// <summary>
		/// Only prints the address, whereas Unity opens it.
		/// </summary>
		public static void OpenURL (string url) { Console.WriteLine("open url: " + url); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine("log: " + message); }
	}

	// A plain text file, one name=value a line; its path comes from PLAYERPREFS, else the home folder.
	public static class PlayerPrefs {
		static string path;
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values () {
			string file = Environment.GetEnvironmentVariable("PLAYERPREFS");
			if (string.IsNullOrEmpty(file)) { file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".boat_race_playerprefs"); }
			if (file != path) {
				path = file;
				values = new Dictionary<string, string>();
				if (File.Exists(file)) {
					foreach (string line in File.ReadAllLines(file)) {
						int eq = line.IndexOf('=');
						if (eq > 0) { values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim(); }
					}
				}
			}
			return values;
		}
		static string Get (string key) {
			string value;
			return Values().TryGetValue(key, out value) ? value : null;
		}
		static void Set (string key, string value) {
			Values()[key] = value;
			// Each Set rewrites the whole file at once, unlike Unity, which writes its prefs on
			// quit or on PlayerPrefs.Save.
			File.WriteAllLines(path, values.Select(v => v.Key + "=" + v.Value));
		}
		public static int GetInt (string key) {
			int value;
			return int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
		public static float GetFloat (string key) {
			float value;
			return float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
		public static string GetString (string key) { return Get(key) ?? ""; }
		public static void SetInt (string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat (string key, float value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetString (string key, string value) { Set(key, value); }
	}
}
