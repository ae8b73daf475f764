/*
 * Helpers the scene builders use to create objects and attach components. Obj places an object
 * relative to its parent and sets its active state last. Btn, Txt, Pedal and Sound each create an
 * object through Obj and add one configured component, while Sphere adds one to an object it is
 * given.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>What a scene file holds, laid out in code: objects, their components and the inspector's wiring.</summary>
static class Scene
{
	public static GameObject Obj (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
	{
		GameObject o = new GameObject (name);
		o.transform.parent = parent?.transform;
		// The offset is added in world axes to the parent's current position, ignoring the
		// parent's rotation; with no parent it is a world position.
		o.transform.position = (parent ? parent.transform.position : Vector3.zero) + new Vector3 (x, y, z);
		o.SetActive (active);
		return o;
	}

	public static Button Btn (string name, GameObject parent, UnityAction onClick)
	{
		Button button = Obj (name, parent).AddComponent<Button> ();
		button.onClick.AddListener (onClick);
		return button;
	}

	public static Text Txt (string name, GameObject parent, string text = "", bool enabled = true)
	{
		Text t = Obj (name, parent).AddComponent<Text> ();
		t.text = text;
		t.enabled = enabled;
		return t;
	}

	public static void Pedal (string name, GameObject parent, UnityAction down, UnityAction up)
	{
		EventTrigger pedal = Obj (name, parent).AddComponent<EventTrigger> ();
		// Adds one trigger entry for pointer down and one for pointer up, each with its own
		// callback.
		foreach (var (id, call) in new [] { (EventTriggerType.PointerDown, down), (EventTriggerType.PointerUp, up) }) {
			EventTrigger.Entry entry = new EventTrigger.Entry { eventID = id };
			entry.callback.AddListener (call);
			pedal.triggers.Add (entry);
		}
	}

	public static AudioClip Clip (string name) => new AudioClip { name = name };

	public static GameObject Sound (string name, string clip)
	{
		GameObject o = Obj (name);
		o.AddComponent<AudioSource> ().clip = Clip (clip);
		return o;
	}

	public static Collider Sphere (GameObject o, float radius, bool trigger)
	{
		Collider c = o.AddComponent<Collider> ();
		c.radius = radius;
		c.isTrigger = trigger;
		return c;
	}
}
