using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class EventTriggerSetUp : MonoBehaviour {



	public Graphic UI_Element;
	public Graphic UI_Element1;
	public Graphic UI_Element2;
	public Graphic UI_Element3;
	public GameObject go;


	[SerializeField]
	public void StartMethod(){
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

		InitEventsSystem ();
		InitEventsSystem1 ();
		InitEventsSystem2 ();
		InitEventsSystem3 ();
	}
	private  void InitEventsSystem()
	{



		// Get the event trigger from selectableUI


		EventTrigger trigger =UI_Element.gameObject.GetComponent<EventTrigger>();
		if (trigger == null) trigger = UI_Element.gameObject.AddComponent<EventTrigger>();

		if (trigger.triggers == null)
		{
			trigger.triggers = new List<EventTrigger.Entry>();
		}

		EventTrigger.Entry entry = new EventTrigger.Entry();
		EventTrigger.TriggerEvent triggerEvent = new EventTrigger.TriggerEvent();
		UnityEngine.Events.UnityAction<BaseEventData> call= new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickAcc);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerDown;
		entry.callback = triggerEvent;
		trigger.triggers.Add(entry);

		entry = new EventTrigger.Entry();
		triggerEvent = new EventTrigger.TriggerEvent();
		call = new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickOffAcc);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerUp;
		entry.callback = triggerEvent;
		trigger.triggers.Add(entry);







	}


	private  void InitEventsSystem1()
	{
	


		// Get the event trigger from selectableUI


		EventTrigger trigger1 =UI_Element1.gameObject.GetComponent<EventTrigger>();
		if (trigger1 == null) trigger1 = UI_Element1.gameObject.AddComponent<EventTrigger>();

		if (trigger1.triggers == null)
		{
			trigger1.triggers = new List<EventTrigger.Entry>();
		}

		EventTrigger.Entry entry = new EventTrigger.Entry();
		EventTrigger.TriggerEvent triggerEvent = new EventTrigger.TriggerEvent();
		UnityEngine.Events.UnityAction<BaseEventData> call= new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickBrack);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerDown;
		entry.callback = triggerEvent;
		trigger1.triggers.Add(entry);

		entry = new EventTrigger.Entry();
		triggerEvent = new EventTrigger.TriggerEvent();
		call = new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickOffBrack);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerUp;
		entry.callback = triggerEvent;
		trigger1.triggers.Add(entry);







	}



	private  void InitEventsSystem2()
	{
	


		// Get the event trigger from selectableUI


		EventTrigger trigger2 =UI_Element2.gameObject.GetComponent<EventTrigger>();
		if (trigger2 == null) trigger2 = UI_Element2.gameObject.AddComponent<EventTrigger>();

		if (trigger2.triggers == null)
		{
			trigger2.triggers = new List<EventTrigger.Entry>();
		}

		EventTrigger.Entry entry = new EventTrigger.Entry();
		EventTrigger.TriggerEvent triggerEvent = new EventTrigger.TriggerEvent();
		UnityEngine.Events.UnityAction<BaseEventData> call= new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickLeft);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerDown;
		entry.callback = triggerEvent;
		trigger2.triggers.Add(entry);

		entry = new EventTrigger.Entry();
		triggerEvent = new EventTrigger.TriggerEvent();
		call = new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickOffLeft);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerUp;
		entry.callback = triggerEvent;
		trigger2.triggers.Add(entry);







	}

	private  void InitEventsSystem3()
	{



		// Get the event trigger from selectableUI


		EventTrigger trigger3 =UI_Element3.gameObject.GetComponent<EventTrigger>();
		if (trigger3 == null) trigger3 = UI_Element3.gameObject.AddComponent<EventTrigger>();

		if (trigger3.triggers == null)
		{
			trigger3.triggers = new List<EventTrigger.Entry>();
		}

		EventTrigger.Entry entry = new EventTrigger.Entry();
		EventTrigger.TriggerEvent triggerEvent = new EventTrigger.TriggerEvent();
		UnityEngine.Events.UnityAction<BaseEventData> call= new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickRight);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerDown;
		entry.callback = triggerEvent;
		trigger3.triggers.Add(entry);

		entry = new EventTrigger.Entry();
		triggerEvent = new EventTrigger.TriggerEvent();
		call = new UnityEngine.Events.UnityAction<BaseEventData>(pointerClickOffRight);
		triggerEvent.AddListener (call); 

		entry.eventID = EventTriggerType.PointerUp;
		entry.callback = triggerEvent;
		trigger3.triggers.Add(entry);







	}


	// Delegates

	public void pointerClickBrack(BaseEventData eventData)
	{
	}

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
