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
		// A handler may attach or detach an observer during this loop, so the loop runs over a
		// copy of the set and the set itself is not being enumerated when that happens.
		foreach (ObserverBase observer in new List<ObserverBase>(observerHashSet))
		{
			if(null == observer || false == observer.IsObserverEvent(eventType) )
			{
				continue;
			}
			observer.UndergoObserverEvent(eventType, data);
		}
	}
}
