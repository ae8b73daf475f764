// Stand-in for the Unity player: the frame loop, scene loading by registered builders, coroutines,
// and the runtime classes Time, PlayerPrefs, Input and Application. The host drives it frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every frame advances a fixed 0.02 s of game time (scaled by timeScale), unlike Unity,
		/// where frame length varies and only the physics step defaults to 0.02 s.
		/// </summary>
		public const float FrameTime = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroyed = new List<Object> ();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, double resumeAt, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, double, int)> ();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]> ();
		internal static string pendingLevel;
		internal static double time;
		static double physicsTime;
		static int frameCount;
		static bool loading;

		public static bool HasQuit { get; set; }
		public static IEnumerable<GameObject> Objects => objects.ToList ();

		public static void Register (string scene, Action build) => scenes [scene] = build;

		public static void Press (KeyCode key)
		{
			Input.held.Add (key);
			Input.down.Add (key);
		}

		public static void Release (KeyCode key) => Input.held.Remove (key);

		public static void Touch (params Vector2[] points) => Input.touches = points.Select (p => new Touch { phase = TouchPhase.Began, position = p }).ToArray ();

		/// <summary>One frame: Start, physics steps, Update, coroutines, destroys, then a pending load; true when it loaded a scene.</summary>
		public static bool Frame ()
		{
			frameCount++;
			float delta = FrameTime * Time.timeScale;
			time += delta;
			foreach (MonoBehaviour b in Behaviours ())
				if (!b.started && Live (b)) {
					b.started = true;
					Call (b, "Start");
				}
			Time.deltaTime = FrameTime;
			for (physicsTime += delta; physicsTime >= FrameTime - 1e-6; physicsTime -= FrameTime) {
				foreach (MonoBehaviour b in Behaviours ())
					if (b.started && Live (b))
						Call (b, "FixedUpdate");
				Physics.Step ();
			}
			Time.deltaTime = delta;
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && Live (b))
					Call (b, "Update");
			foreach (var c in coroutines.ToArray ())
				if (!c.owner || !c.owner.gameObject.activeInHierarchy)
					coroutines.Remove (c);
				else if (c.frame < frameCount && time >= c.resumeAt - 1e-4) {
					coroutines.Remove (c);
					Resume (c.owner, c.routine);
				}
			Input.down.Clear ();
			Input.touches = new Touch [0];
			foreach (Object o in destroyed.ToArray ())
				Remove (o);
			destroyed.Clear ();
			return pendingLevel != null && Load ();
		}

		static bool Live (Behaviour b) => b.enabled && b.gameObject.activeInHierarchy;

		static List<MonoBehaviour> Behaviours () => objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();

		static void Remove (Object o)
		{
			o.destroyed = true;
			if (o is Component c)
				c.gameObject.components.Remove (c);
			else if (o is GameObject go)
				foreach (GameObject child in objects.Where (x => Below (x, go)).ToList ()) {
					child.destroyed = true;
					objects.Remove (child);
				}
		}

		static bool Below (GameObject o, GameObject root)
		{
			for (Transform t = o.transform; t != null; t = t.parent)
				if (t == root.transform)
					return true;
			return false;
		}

		static bool Load ()
		{
			string scene = pendingLevel;
			pendingLevel = null;
			if (!scenes.TryGetValue (scene, out Action build)) {
				Debug.Log ("scene " + scene + " couldn't be loaded");
				return false;
			}
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear ();
			coroutines.Clear ();
			Physics.touching.Clear ();
			loading = true;
			build ();
			loading = false;
			Debug.Log ("scene: " + scene);
			foreach (GameObject o in objects.Where (o => o.transform.parent == null && o.activeSelf).ToList ())
				Enable (o);
			return true;
		}

		/// <summary>Awake (the first time) and OnEnable on what has just become active.</summary>
		internal static void Enable (GameObject root)
		{
			if (loading)
				return;
			foreach (GameObject o in objects.Where (o => o.activeInHierarchy && Below (o, root)).ToList ())
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().ToList ()) {
					if (!b.awoken) {
						b.awoken = true;
						Call (b, "Awake");
					}
					if (b.enabled)
						Call (b, "OnEnable");
				}
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			try {
				if (routine.MoveNext ())
					coroutines.Add ((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f), frameCount));
			} catch (Exception e) {
				Debug.Log (e.GetType ().Name + ": " + e.Message);
			}
		}

		/// <summary>Calls the component's method of that name that takes the value, or one that takes nothing; logs what it throws.</summary>
		internal static bool Call (Component c, string name, object value = null)
		{
			if (!methods.TryGetValue ((c.GetType (), name), out MethodInfo[] found))
				methods [(c.GetType (), name)] = found = c.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where (m => m.Name == name && m.GetParameters ().Length <= 1).ToArray ();
			MethodInfo method = found.FirstOrDefault (m => value != null && m.GetParameters ().Length == 1 && m.GetParameters () [0].ParameterType.IsInstanceOfType (value))
				?? found.FirstOrDefault (m => m.GetParameters ().Length == 0);
			if (method == null)
				return false;
			try {
				method.Invoke (c, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 1 ? new [] { value } : null, null);
			} catch (Exception e) {
				Debug.Log (e.GetType ().Name + ": " + e.Message);
			}
			return true;
		}
	}

	public static class Time
	{
		public static float time => (float)Engine.time;
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for this run, unlike Unity, which keeps PlayerPrefs between
		/// sessions.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) => ints.TryGetValue (key, out int value) ? value : 0;
		public static void SetInt (string key, int value) => ints [key] = value;
		public static void DeleteAll () => ints.Clear ();
	}

	/// <summary>
	/// Only E and N exist here, unlike Unity's full set of keys.
	/// </summary>
	public enum KeyCode { E, N }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode> (), down = new HashSet<KeyCode> ();

		public static Touch[] touches { get; internal set; } = new Touch [0];

		public static bool GetKey (KeyCode key) => held.Contains (key);
		public static bool GetKeyDown (KeyCode key) => down.Contains (key);
	}

	public static class Application
	{
		public static void LoadLevel (string name) => Engine.pendingLevel = name;
		/// <summary>
		/// Only logs the address, unlike Unity, which opens it in a browser.
		/// </summary>
		public static void OpenURL (string url) => Debug.Log ("open: " + url);

		public static void Quit ()
		{
			// Only logs and flags the host to stop, whereas Unity's player closes.
			Debug.Log ("quit");
			Engine.HasQuit = true;
		}
	}
}
