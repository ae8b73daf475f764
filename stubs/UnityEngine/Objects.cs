// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with tags, SetActive, Find and SendMessage as Unity has them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum Space { World, Self }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent (Type type) { }
	}

	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		public static implicit operator bool (Object obj) => obj is not null && !obj.destroyed;

		public static void Destroy (Object obj) => Engine.destroyed.Add (obj);
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Switching off calls no OnDisable here, unlike Unity, which calls OnDisable on the
		/// object's enabled behaviours.
		/// </summary>
		public void SetActive (bool value)
		{
			if (active == value)
				return;
			active = value;
			if (value && activeInHierarchy)
				Engine.Enable (this);
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T[] GetComponents<T> () => components.OfType<T> ().ToArray ();

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		/// <summary>
		/// The name is matched whole here, unlike Unity, where a name containing a slash is
		/// followed as a path through the hierarchy.
		/// </summary>
		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		/// <summary>
		/// An undefined tag gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag (string tag) => Engine.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		public static GameObject[] FindGameObjectsWithTag (string tag) => Engine.objects.Where (o => o.tag == tag && o.activeInHierarchy).ToArray ();

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (Component c in components.ToArray ())
					received |= Engine.Call (c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		public void SendMessage (string methodName, object value, SendMessageOptions options) => gameObject.SendMessage (methodName, value, options);
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting enabled here calls no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine) => Engine.Resume (this, routine);

		public static void print (object message) => Debug.Log (message);
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public sealed class Transform : Component
	{
		Transform parentTransform;
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get => parentTransform;
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : parentTransform.rotation.inverse * (value - parentTransform.position);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : parentTransform.rotation.inverse * value;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;
		public Vector3 forward => rotation * Vector3.forward;

		public void LookAt (Transform target) => LookAt (target.position);

		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude < 1e-5f)
				return;
			float rad = 180f / MathF.PI;
			rotation = Quaternion.Euler (MathF.Asin (-d.y / d.magnitude) * rad, MathF.Atan2 (d.x, d.z) * rad, 0f);
		}

		public void Rotate (Vector3 eulers, Space relativeTo)
		{
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler (eulers) : Quaternion.Euler (eulers) * rotation;
		}
	}
}
