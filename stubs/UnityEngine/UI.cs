// Stand-in for Unity's engine: the UI, event-system and event types that the scripts use.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
	}

	public class RawImage : Graphic
	{
		public Texture texture;
	}

	public class Image : Graphic
	{
		public float fillAmount = 1;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.EventSystems
{
	public class BaseEventData
	{
	}

	public enum EventTriggerType
	{
		PointerDown = 2,
		PointerUp = 3
	}

	public class EventTrigger : MonoBehaviour
	{
		/// <summary>
		/// Here triggers and each Entry's callback start as null, whereas Unity's EventTrigger
		/// creates an empty list and a new TriggerEvent.
		/// </summary>
		public List<Entry> triggers;

		public class Entry
		{
			public EventTriggerType eventID;
			public TriggerEvent callback;
		}

		public class TriggerEvent : UnityEvent<BaseEventData>
		{
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent<T0>
	{
		private UnityAction<T0> calls;

		public void AddListener(UnityAction<T0> call) { calls += call; }

		public void Invoke(T0 arg0)
		{
			if (calls != null) calls(arg0);
		}
	}
}
