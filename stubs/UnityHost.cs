// Not Unity's API: the stand-in's own host, doing the engine's part. It holds the scene, runs
// frames, reports contacts, loads scenes through the registered loader and clears everything.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class UnityHost {
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		// Builds scene i again after Application.LoadLevel (i).
		public static Action<int> Loader;
		internal static int? pendingLevel;
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)> ();
		static readonly List<(Object obj, float due)> destroys = new List<(Object, float)> ();

		// An object outside the scene: not found, not updated, copied by Instantiate.
		public static GameObject Prefab (string name) {
			var g = new GameObject (name);
			Objects.Remove (g);
			return g;
		}

		// Each frame: Start for new components, FixedUpdate, Update, a step of each coroutine,
		// then due destroys and a pending level load.
		public static void Frames (int n) {
			for (int i = 0; i < n; i++) {
				var scripts = Objects.Where (o => o.activeSelf).SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
				foreach (var m in scripts) if (m.gameObject.activeSelf && started.Add (m)) Send (m, "Start");
				foreach (var m in scripts) if (m.gameObject.activeSelf) Send (m, "FixedUpdate");
				foreach (var m in scripts) if (m.gameObject.activeSelf) Send (m, "Update");
				foreach (var c in coroutines.ToList ())
					if (!Objects.Contains (c.owner.gameObject) || !c.routine.MoveNext ()) coroutines.Remove (c);
				Time.time += Time.deltaTime;
				foreach (var d in destroys.Where (d => d.due <= Time.time).ToList ()) {
					destroys.Remove (d);
					if (d.obj is GameObject g) Objects.Remove (g);
					else if (d.obj is Component c) c.gameObject.components.Remove (c);
				}
				if (pendingLevel is int level) {
					pendingLevel = null;
					ClearScene ();
					Application.loadedLevel = level;
					Loader (level);
				}
			}
		}

		// Each side gets OnCollisionEnter, then OnCollisionStay, naming the other.
		public static void Contact (GameObject a, GameObject b) {
			foreach (string message in new[] { "OnCollisionEnter", "OnCollisionStay" }) {
				foreach (var m in a.GetComponents<MonoBehaviour> ()) Send (m, message, new Collision (b));
				foreach (var m in b.GetComponents<MonoBehaviour> ()) Send (m, message, new Collision (a));
			}
		}

		public static void Reset () {
			ClearScene ();
			pendingLevel = null; Loader = null; Time.time = 0;
			Application.loadedLevel = 0; Application.systemLanguage = SystemLanguage.English;
			Input.acceleration = Vector3.zero; Input.touches = new Touch[0];
			Screen.width = 1920; Screen.height = 1080;
			PlayerPrefs.DeleteAll (); Random.InitState (0); Social.Active = null;
		}

		static void ClearScene () {
			Objects.Clear (); started.Clear (); coroutines.Clear (); destroys.Clear ();
		}

		static void Send (MonoBehaviour m, string message, params object[] args) =>
			m.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke (m, BindingFlags.DoNotWrapExceptions, null, args, null);

		internal static void Destroy (Object obj, float t) => destroys.Add ((obj, Time.time + t));

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext ()) coroutines.Add ((owner, routine));
		}

		// Copies the object and its components' public fields; references to the original or its
		// components point at the copy. The copy is in the scene and starts on the next frame.
		internal static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			var source = original as GameObject ?? (original as Component).gameObject;
			var copy = new GameObject (source.name + "(Clone)") { tag = source.tag };
			copy.SetActive (source.activeSelf);
			copy.components.Clear ();
			var pairs = new Dictionary<object, object> { [source] = copy };
			foreach (var c in source.components) {
				var k = (Component) Activator.CreateInstance (c.GetType ());
				k.gameObject = copy;
				copy.components.Add (k);
				pairs[c] = k;
			}
			foreach (var c in source.components)
				foreach (var f in c.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
					object v = f.GetValue (c);
					f.SetValue (pairs[c], v != null && pairs.TryGetValue (v, out object p) ? p : v);
				}
			copy.transform = (Transform) pairs[source.transform];
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T) pairs[original];
		}
	}
}
