/*
 * Observer contract: one method tells whether an event type applies, another handles it with its
 * data.
 */
using UnityEngine;

public interface ObserverBase
{
    bool IsObserverEvent(E_OBSERVER_EVENT eventType);
    void UndergoObserverEvent(E_OBSERVER_EVENT eventType, ObserverEventData data);
}
