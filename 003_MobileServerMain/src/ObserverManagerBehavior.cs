/*
 * Lets a Unity component receive observer events by mapping each event type to one delegate. The
 * component registers with the shared ObserverManager in Awake and unregisters in OnDestroy. The
 * manager asks IsObserverEvent, then calls UndergoObserverEvent, which looks up and invokes that
 * event's delegate. ObserverEventData wraps one untyped payload that is passed along unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObserverEventData
{
	public object Obj;
	public ObserverEventData(object obj)
	{
		Obj = obj;
	}
}

public class ObserverManagerBehavior : MMBehavior, ObserverBase
{
	public delegate void ObserverEventDelegate(E_OBSERVER_EVENT eventType, ObserverEventData data);
	/// <summary>
	/// Holds one delegate per event type, and RemoveObserverEvent drops the whole entry for a type.
	/// </summary>
	private Dictionary<E_OBSERVER_EVENT, ObserverEventDelegate> ObserverEventMap = new Dictionary<E_OBSERVER_EVENT, ObserverEventDelegate>();
	
	public void AddObserverEvent(E_OBSERVER_EVENT eventType, ObserverEventDelegate eventDelegate)
	{
		ObserverEventMap.AddVal(eventType, eventDelegate);
	}
	
	public void RemoveObserverEvent(E_OBSERVER_EVENT eventType)
	{
		ObserverEventMap.Remove(eventType);
	}
	
	void Awake()
	{
		SingletonFactory<ObserverManager>.Ins().AttachObserver(this);
	}
	
	void OnDestroy()
	{
		ObserverEventMap.Clear();
		SingletonFactory<ObserverManager>.Ins().DetachObserver(this);
	}
	
	public bool IsObserverEvent(E_OBSERVER_EVENT eventType)
	{
		bool isObserverEvent = ObserverEventMap.ContainsKey(eventType);
		return isObserverEvent;
	}
	
	public void UndergoObserverEvent(E_OBSERVER_EVENT eventType, ObserverEventData data)
	{
		if( false == IsObserverEvent(eventType) )
		{
			return;
		}
		
		ObserverEventDelegate eventDelegate = ObserverEventMap.GetVal(eventType);
		
		if(null == eventDelegate)
		{
			return;
		}
		
		eventDelegate(eventType, data);
	}
}
