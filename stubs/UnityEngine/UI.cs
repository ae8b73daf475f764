// Stand-in for Unity's UI (UnityEngine.UI), events (UnityEngine.Events) and the event system's
// EventTrigger (UnityEngine.EventSystems): the state the scripts set, and the callbacks a scene wires.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call) => listeners.Add (call);

		public void Invoke ()
		{
			foreach (UnityAction call in listeners.ToArray ())
				call ();
		}
	}
}

namespace UnityEngine.UI
{
	public sealed class Text : MonoBehaviour
	{
		public string text = "";
	}

	public sealed class Slider : MonoBehaviour
	{
		public float value, maxValue = 1f;
	}

	public sealed class Toggle : MonoBehaviour
	{
		public bool isOn;
	}

	public sealed class Button : MonoBehaviour
	{
		public readonly UnityEvent onClick = new UnityEvent ();
	}
}

namespace UnityEngine.EventSystems
{
	public enum EventTriggerType { PointerDown, PointerUp }

	public sealed class EventTrigger : MonoBehaviour
	{
		public sealed class Entry
		{
			public EventTriggerType eventID;
			public readonly UnityEvent callback = new UnityEvent ();
		}

		public readonly List<Entry> triggers = new List<Entry> ();
	}
}
