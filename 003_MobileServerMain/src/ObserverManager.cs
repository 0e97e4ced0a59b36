using UnityEngine;
using System.Collections.Generic;

public class ObserverManager : SingletonFactory<ObserverManager>
{
	/// <summary>
	/// A set, so attaching the same observer twice leaves one entry and each notify reaches it
	/// once.
	/// </summary>
	private HashSet<ObserverBase> observerHashSet = new HashSet<ObserverBase>();
	
	public void AttachObserver(ObserverBase observer)
	{
		if( null == observer )
		{
			return;
		}
		
		observerHashSet.AddHashSet(observer);
	}
	
	public void DetachObserver(ObserverBase observer)
	{
		if( null == observer )
		{
			return;
		}
		
		observerHashSet.Remove(observer);
	}
	
	public void NotifyObserverEvent(E_OBSERVER_EVENT eventType, ObserverEventData data = null)
	{
		// A handler that attaches or detaches an observer during this loop changes the set while
		// it is being enumerated, and HashSet enumeration throws when that happens.
		foreach (ObserverBase observer in observerHashSet)
		{
			if(null == observer || false == observer.IsObserverEvent(eventType) )
			{
				continue;
			}
			observer.UndergoObserverEvent(eventType, data);
		}
	}
}
