/*
 * Attaches press and release handlers to four UI graphics at runtime. StartMethod reads the saved
 * "UserTruck" index to look up a truck object in the scene. It then calls the four Init methods,
 * and each one gets or adds an EventTrigger on its element and appends a PointerDown entry and a
 * PointerUp entry that call a pair of handler methods. UI_Element goes with the accelerator pair,
 * UI_Element1 with brake, UI_Element2 with left and UI_Element3 with right. Each call to
 * StartMethod appends another pair of entries, so running it twice makes each handler fire twice
 * per press.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class EventTriggerSetUp : MonoBehaviour {



	/// <summary>
	/// The gameObject of each graphic hosts the EventTrigger that the matching Init method fills.
	/// </summary>
	public Graphic UI_Element;
	public Graphic UI_Element1;
	public Graphic UI_Element2;
	public Graphic UI_Element3;
	/// <summary>
	/// Set by StartMethod for truck index 0 to 3; for any other index it keeps its earlier value.
	/// </summary>
	public GameObject go;


	public void StartMethod(){
		// GetInt returns 0 when the key was never saved, so a fresh install looks up "Truck_1".
		int s = PlayerPrefs.GetInt("UserTruck");
		if(s == 0){
			go = GameObject.Find("Truck_1");


		} else if(s == 1){
			go = GameObject.Find("Truck_2");

		} else if(s == 2){
			go = GameObject.Find("Truck_3");

		} else if(s == 3){
			go = GameObject.Find("Truck_4");
		}

		InitAcceleratorEvents ();
		InitBrakeEvents ();
		InitLeftEvents ();
		InitRightEvents ();
	}
	private  void InitAcceleratorEvents()
	{



		// Get the event trigger from selectableUI


		EventTrigger trigger =UI_Element.gameObject.GetComponent<EventTrigger>();
		// An existing trigger is reused, so entries set up in the editor are kept and the new ones
		// are added after them.
		if (trigger == null) trigger = UI_Element.gameObject.AddComponent<EventTrigger>();

		// The list is made here if missing, so the Add calls below always have a list to append
		// to.
		if (trigger.triggers == null)
		{
			trigger.triggers = new List<EventTrigger.Entry>();
		}

		// An Entry pairs one event type with a UnityEvent; the listener runs when that event
		// reaches the element.
		EventTrigger.Entry entry = new EventTrigger.Entry();
		EventTrigger.TriggerEvent triggerEvent = new EventTrigger.TriggerEvent();
		UnityEngine.Events.UnityAction<BaseEventData> call= new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickAcc);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerDown;
		entry.callback = triggerEvent;
		trigger.triggers.Add(entry);

		// A new Entry and TriggerEvent are needed because Entry is a class, and changing the one
		// already added would retarget the PointerDown entry.
		entry = new EventTrigger.Entry();
		triggerEvent = new EventTrigger.TriggerEvent();
		call = new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickOffAcc);
		triggerEvent.AddListener (call); 

		// PointerUp fires on release, so the two handlers mark the start and end of a hold.
		entry.eventID = EventTriggerType.PointerUp;
		entry.callback = triggerEvent;
		trigger.triggers.Add(entry);







	}


	/// <summary>
	/// Same get-or-add steps as InitAcceleratorEvents, for UI_Element1 with the brake handler pair.
	/// </summary>
	private  void InitBrakeEvents()
	{
	


		// Get the event trigger from selectableUI


		EventTrigger trigger =UI_Element1.gameObject.GetComponent<EventTrigger>();
		if (trigger == null) trigger = UI_Element1.gameObject.AddComponent<EventTrigger>();

		if (trigger.triggers == null)
		{
			trigger.triggers = new List<EventTrigger.Entry>();
		}

		EventTrigger.Entry entry = new EventTrigger.Entry();
		EventTrigger.TriggerEvent triggerEvent = new EventTrigger.TriggerEvent();
		UnityEngine.Events.UnityAction<BaseEventData> call= new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickBrack);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerDown;
		entry.callback = triggerEvent;
		trigger.triggers.Add(entry);

		entry = new EventTrigger.Entry();
		triggerEvent = new EventTrigger.TriggerEvent();
		call = new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickOffBrack);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerUp;
		entry.callback = triggerEvent;
		trigger.triggers.Add(entry);







	}



	/// <summary>
	/// Same steps for UI_Element2 with the left handler pair.
	/// </summary>
	private  void InitLeftEvents()
	{
	


		// Get the event trigger from selectableUI


		EventTrigger trigger =UI_Element2.gameObject.GetComponent<EventTrigger>();
		if (trigger == null) trigger = UI_Element2.gameObject.AddComponent<EventTrigger>();

		if (trigger.triggers == null)
		{
			trigger.triggers = new List<EventTrigger.Entry>();
		}

		EventTrigger.Entry entry = new EventTrigger.Entry();
		EventTrigger.TriggerEvent triggerEvent = new EventTrigger.TriggerEvent();
		UnityEngine.Events.UnityAction<BaseEventData> call= new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickLeft);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerDown;
		entry.callback = triggerEvent;
		trigger.triggers.Add(entry);

		entry = new EventTrigger.Entry();
		triggerEvent = new EventTrigger.TriggerEvent();
		call = new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickOffLeft);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerUp;
		entry.callback = triggerEvent;
		trigger.triggers.Add(entry);







	}

	/// <summary>
	/// Same steps for UI_Element3 with the right handler pair.
	/// </summary>
	private  void InitRightEvents()
	{



		// Get the event trigger from selectableUI


		EventTrigger trigger =UI_Element3.gameObject.GetComponent<EventTrigger>();
		if (trigger == null) trigger = UI_Element3.gameObject.AddComponent<EventTrigger>();

		if (trigger.triggers == null)
		{
			trigger.triggers = new List<EventTrigger.Entry>();
		}

		EventTrigger.Entry entry = new EventTrigger.Entry();
		EventTrigger.TriggerEvent triggerEvent = new EventTrigger.TriggerEvent();
		UnityEngine.Events.UnityAction<BaseEventData> call= new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickRight);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerDown;
		entry.callback = triggerEvent;
		trigger.triggers.Add(entry);

		entry = new EventTrigger.Entry();
		triggerEvent = new EventTrigger.TriggerEvent();
		call = new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickOffRight);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerUp;
		entry.callback = triggerEvent;
		trigger.triggers.Add(entry);







	}


	// Delegates

	public void pointerClickBrack(BaseEventData eventData)
	{
	}

	/// <summary>
	/// Bound to PointerUp on UI_Element1 by InitBrakeEvents.
	/// </summary>
	public void pointerClickOffBrack(BaseEventData eventData)
	{
	}



	public void pointerClickAcc(BaseEventData eventData)
	{
	}

	public void pointerClickOffAcc(BaseEventData eventData)
	{
	}



	public void pointerClickLeft(BaseEventData eventData)
	{
	}

	public void pointerClickOffLeft(BaseEventData eventData)
	{
	}



	public void pointerClickRight(BaseEventData eventData)
	{
	}
		
	public void pointerClickOffRight(BaseEventData eventData)
	{
	}







}
