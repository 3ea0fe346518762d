// Stand-in for the Unity engine, with only the members that src/ and example/ call. It runs the
// frames (Start, Update, Invoke, coroutines and Destroy on game time), SendMessage and scene loads;
// physics, rendering and sound output are the engine's and are not rebuilt: a sound prints its name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	
	/// <summary>
	/// The host's side of the engine: the loaded objects, the pending timed calls and the frame loop.
	/// </summary>
	public static class Engine {
		
		public const float step = 0.02f;
		public static List<GameObject> objects = new List<GameObject> ();
		public static Action<int> build;
		public static bool quit;
		internal static List<GameObject> kept = new List<GameObject> ();
		internal static List<(float at, MonoBehaviour owner, string name, Action act)> timers = new List<(float, MonoBehaviour, string, Action)> ();
		internal static int level = -1;
		static int frames;
		
		public static void reset ()
		{
			objects.Clear ();
			kept.Clear ();
			timers.Clear ();
			frames = 0;
			Time.time = 0;
			level = -1;
			quit = false;
			AudioListener.pause = false;
			Input.clear ();
		}
		
		/// <summary>
		/// Unloads all but the objects given to DontDestroyOnLoad, has the host build scene n, and
		/// starts its scripts.
		/// </summary>
		public static void load (int n)
		{
			objects.RemoveAll (o => !kept.Contains (o));
			timers.RemoveAll (t => t.owner != null && !objects.Contains (t.owner.gameObject));
			build (n);
			start ();
		}
		
		static List<MonoBehaviour> behaviours () => objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
		
		static void start ()
		{
			foreach (MonoBehaviour b in behaviours ().Where (b => !b.started)) {
				b.started = true;
				b.call ("Start");
			}
		}
		
		/// <summary>
		/// One frame: game time moves on by step, Start then Update run, the calls that are due run
		/// (also for a disabled script), the one-frame input is cleared, and a level asked for loads.
		/// </summary>
		public static void frame ()
		{
			Time.time = ++frames * step;
			start ();
			foreach (MonoBehaviour b in behaviours ())
				b.call ("Update");
			var due = timers.Where (t => t.at <= Time.time + step / 10).ToList ();
			timers.RemoveAll (due.Contains);
			foreach (var t in due)
				t.act ();
			Input.clear ();
			if (level >= 0) {
				int n = level;
				level = -1;
				load (n);
			}
		}
		
		internal static void later (float time, MonoBehaviour owner, string name, Action act) => timers.Add ((Time.time + time, owner, name, act));
		
		internal static void run (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				later ((routine.Current as WaitForSeconds)?.seconds ?? 0, owner, null, () => run (owner, routine));
		}
	}
	
	public class Object {
		
		public string name;
		
		/// <summary>
		/// This stub removes only a GameObject; for a component the cast gives null and nothing is
		/// destroyed, whereas Unity removes the component.
		/// </summary>
		public static void Destroy (Object obj, float t) => Engine.later (t, null, null, () => Engine.objects.Remove (obj as GameObject));
		public static void DontDestroyOnLoad (Object target) => Engine.kept.Add (target as GameObject);
	}
	
	public class GameObject : Object {
		
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		
		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}
		
		public static GameObject Find (string name) => Engine.objects.Find (o => o.activeSelf && o.name == name);
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		
		public T AddComponent<T> () where T : Component, new()
		{
			// No Awake or OnEnable runs here, although Unity calls them from AddComponent; this
			// stub starts the script at the next Start pass.
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		
		/// <summary>
		/// Calls the method, public or not, on each script of this object, as the engine does.
		/// </summary>
		public void SendMessage (string method, object value = null)
		{
			object[] args = value == null ? new object[0] : new[] { value };
			if (components.OfType<MonoBehaviour> ().ToList ().Count (b => b.call (method, args)) == 0)
				Debug.Log ("SendMessage " + method + " has no receiver!");
		}
	}
	
	public class Component : Object {
		
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}
	
	public class Transform : Component {
		
		public Vector3 position;
		public Quaternion rotation;
		/// <summary>
		/// Setting parent only stores it here, and a child keeps its own position; in Unity a child
		/// moves with its parent.
		/// </summary>
		public Transform parent;
	}
	
	public class MonoBehaviour : Component {
		
		public bool enabled = true;
		internal bool started;
		
		internal bool call (string method, params object[] args)
		{
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (this, args);
			return m != null;
		}
		
		public void Invoke (string method, float time) => Engine.later (time, this, method, () => call (method));
		public void CancelInvoke (string method) => Engine.timers.RemoveAll (t => t.owner == this && t.name == method);
		public void StartCoroutine (IEnumerator routine) => Engine.run (this, routine);
	}
	
	public class WaitForSeconds {
		
		public float seconds;
		
		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}
	
	public static class Time {
		
		public static float time;
		/// <summary>
		/// Fixed at step here; in Unity deltaTime is the measured length of the last frame.
		/// </summary>
		public static float deltaTime = Engine.step;
	}
	
	public struct Vector2 {
		
		public float x, y;
		
		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
		
		public void Normalize ()
		{
			float m = MathF.Sqrt (x * x + y * y);
			if (m > 0) {
				x /= m;
				y /= m;
			}
		}
	}
	
	public struct Vector3 {
		
		public float x, y, z;
		
		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public float magnitude => MathF.Sqrt (x * x + y * y + z * z);
		
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp (t, 0, 1);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
		
		public override string ToString () => string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}
	
	public struct Quaternion {
		
		public Vector3 eulerAngles;
		
		public static Quaternion Euler (Vector3 euler) => new Quaternion { eulerAngles = euler };
	}
	
	public static class Mathf {
		
		public static float Sign (float f) => f >= 0 ? 1 : -1;
	}
	
	public enum KeyCode { None, Escape }
	
	public enum TouchPhase { Began, Ended }
	
	public struct Touch {
		
		public Vector2 position;
		public TouchPhase phase;
	}
	
	/// <summary>
	/// The host sets what is down in a frame; the frame clears it.
	/// </summary>
	public static class Input {
		
		public static KeyCode key;
		public static bool mouseDown, mouseUp;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		
		public static Touch GetTouch (int index) => touches[index];
		public static bool GetKeyDown (KeyCode k) => k == key;
		public static bool GetMouseButtonDown (int button) => button == 0 && mouseDown;
		public static bool GetMouseButtonUp (int button) => button == 0 && mouseUp;
		
		internal static void clear ()
		{
			key = KeyCode.None;
			mouseDown = mouseUp = false;
			touches = new Touch[0];
		}
	}
	
	public class AudioClip : Object {
		
		public float length;
	}
	
	public static class AudioListener {
		
		public static bool pause;
	}
	
	public class AudioSource : Component {
		
		public AudioClip clip;
		public float volume, minDistance;
		
		public void Play () => PlayOneShot (clip, volume);
		
		/// <summary>
		/// volumeScale and the source's volume are ignored here, but Unity scales the sound by
		/// them.
		/// </summary>
		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			if (!AudioListener.pause)
				Console.WriteLine ("sound " + clip.name);
		}
	}
	
	public class AnimationClip : Object {
	}
	
	public class AnimationState {
		
		public float speed = 1;
	}
	
	public class Animation : Component {
		
		/// <summary>
		/// The name of the clip that plays now, or null.
		/// </summary>
		public string playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		
		/// <summary>
		/// An unknown name gets a new state here, where Unity gives null.
		/// </summary>
		public AnimationState this[string name] => states.TryGetValue (name, out AnimationState s) ? s : states[name] = new AnimationState ();
		public void Play (string animation) => playing = animation;
		/// <summary>
		/// Switches at once here, while Unity blends the clips over a fade time.
		/// </summary>
		public void CrossFade (string animation) => playing = animation;
		
		public void Stop (string name)
		{
			if (playing == name)
				playing = null;
		}
	}
	
	public class Rigidbody : Component {
		
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true;
	}
	
	public class Collider : Component {
	}
	
	public class Collision {
		
		public GameObject gameObject;
	}
	
	public struct RaycastHit {
	}
	
	public static class Application {
		
		public static void LoadLevel (int index)
		{
			Console.WriteLine ("load level " + index);
			Engine.level = index;
		}
		
		public static void OpenURL (string url) => Console.WriteLine ("open " + url);
		public static void Quit () => Engine.quit = true;
	}
	
	public static class Debug {
		
		public static void Log (object message) => Console.WriteLine (message);
	}
}

namespace UnityEngine.UI {
	
	public class Text : Component {
		
		public string text = "";
	}
}
