// Stand-in for the Unity engine (UnityEngine): only the members that the game's scripts call,
// written from those calls. Frames, contacts and scene loads are run by UnityHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		public static void Destroy (Object obj, float t = 0) => UnityHost.Destroy (obj, t);
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object => UnityHost.Instantiate (original, position, rotation);
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public Transform transform { get; internal set; }
		public bool activeSelf { get; private set; } = true;

		// A new GameObject is in the scene; UnityHost.Prefab takes one out of it.
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			UnityHost.Objects.Add (this);
		}

		/// <summary>
		/// This only sets the flag, unlike Unity, which also sends OnEnable or OnDisable to the
		/// object's scripts.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;
		/// <summary>
		/// Neither Awake nor OnEnable is called, unlike Unity, which calls them at once; a script's
		/// first message here is Start, in the next UnityHost.Frames.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () { var c = new T { gameObject = this }; components.Add (c); return c; }
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T[] GetComponents<T> () => components.OfType<T> ().ToArray ();
		public static GameObject Find (string name) => UnityHost.Objects.Find (o => o.activeSelf && o.name == name);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler (value.x, value.y, value.z); }
		// Along the object's own axes.
		public void Translate (Vector3 translation) => position += rotation * translation;
		public void Translate (float x, float y, float z) => Translate (new Vector3 (x, y, z));
		public void Rotate (float x, float y, float z) => rotation *= Quaternion.Euler (x, y, z);
	}

	public class MonoBehaviour : Component {
		// The first step runs now, the others once a frame after Update, until the routine ends.
		public void StartCoroutine (IEnumerator routine) => UnityHost.StartCoroutine (this, routine);
		public static void print (object message) => Debug.Log (message);
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator - (Vector2 a, Vector2 b) => new Vector2 (a.x - b.x, a.y - b.y);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;
		public static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public override string ToString () => string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		// Unity's order: about z, then x, then y.
		public static Quaternion Euler (float x, float y, float z) => Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z);

		static Quaternion Axis (float ax, float ay, float az, float degrees) {
			float half = degrees * MathF.PI / 360, s = MathF.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, MathF.Cos (half));
		}

		public Vector3 eulerAngles {
			get {
				float sx = Math.Clamp (-2 * (y * z - w * x), -1, 1);
				return new Vector3 (Degrees (MathF.Asin (sx)),
					Degrees (MathF.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
					Degrees (MathF.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
			}
		}

		static float Degrees (float radians) => (radians * 180 / MathF.PI + 360) % 360;

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			var u = new Vector3 (q.x, q.y, q.z);
			var t = 2 * Vector3.Cross (u, v);
			return v + q.w * t + Vector3.Cross (u, t);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red => new Color (1, 0, 0);
		public static Color green => new Color (0, 1, 0);
		public static Color yellow => new Color (1, 0.92f, 0.016f);
		public static Color magenta => new Color (1, 0, 1);
		public static Color white => new Color (1, 1, 1);
		public override string ToString () => string.Format (CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
	}

	public static class Random {
		/// <summary>
		/// The seed is 0, so every run draws the same numbers; Unity starts from a different seed
		/// each run.
		/// </summary>
		static System.Random r = new System.Random (0);
		public static void InitState (int seed) => r = new System.Random (seed);
		// The integer form leaves out its max.
		public static int Range (int min, int max) => r.Next (min, max);
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		// Mass 1, no gravity: a force adds itself times the fixed step to the velocity.
		public void AddForce (Vector3 force) => velocity += force * Time.deltaTime;
	}

	public class Material : Object {
		public Color color = Color.white;
	}

	public class Texture2D : Object { }

	public class Renderer : Component {
		public Material material;
		public Material[] materials => new[] { material };
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class Animator : Component {
		readonly Dictionary<string, bool> values = new Dictionary<string, bool> ();
		public void SetTrigger (string name) => values[name] = true;
		public void SetBool (string name, bool value) => values[name] = value;
		public bool GetBool (string name) => values.TryGetValue (name, out bool v) && v;
	}

	public class ParticleSystem : Component {
		public Color startColor = Color.white;
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool mute;
		float end = -1;
		public void Play () => end = Time.time + (clip == null ? 0 : clip.length);
		public bool isPlaying => Time.time < end;
		/// <summary>
		/// This only writes a line with the clip's name, unlike Unity, which plays the clip through
		/// a temporary object it creates and later destroys.
		/// </summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) => Debug.Log ("Sound " + clip?.name + " at " + position);
	}

	public class Collision {
		public GameObject gameObject { get; }
		internal Collision (GameObject other) { gameObject = other; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	// Set by the host.
	public static class Input {
		public static Vector3 acceleration;
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch (int index) => touches[index];
	}

	public static class Screen {
		public static int width = 1920, height = 1080;
	}

	public enum SystemLanguage { English, Turkish }

	public static class Application {
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static int loadedLevel { get; internal set; }
		// The scene is dropped and built again at the end of the frame.
		public static void LoadLevel (int index) => UnityHost.pendingLevel = index;
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();
		public static int GetInt (string key) => values.TryGetValue (key, out int v) ? v : 0;
		public static void SetInt (string key, int value) => values[key] = value;
		public static void DeleteAll () => values.Clear ();
	}

	public static class Time {
		/// <summary>
		/// This is always 0.02 s a frame; in Unity it is the real time the last frame took.
		/// </summary>
		public static float deltaTime => 0.02f;
		public static float time { get; internal set; }
	}

	public static class Debug {
		/// <summary>
		/// This writes to standard output, unlike Unity, which writes to its own console and log
		/// file.
		/// </summary>
		public static void Log (object message) => Console.WriteLine (message);
	}

	// Calls go through the active platform, set by the platform's Activate.
	public static class Social {
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser => Active.localUser;
		public static void ShowLeaderboardUI () => Active.ShowLeaderboardUI ();
		public static void ReportScore (long score, string board, Action<bool> callback) => Active.ReportScore (score, board, callback);
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ShowLeaderboardUI ();
		void ReportScore (long score, string board, Action<bool> callback);
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : Component {
		public Material material;
	}
}

// Only there for the scripts' usings.
namespace UnityEngine.SceneManagement {
	public static class SceneManager { }
}
