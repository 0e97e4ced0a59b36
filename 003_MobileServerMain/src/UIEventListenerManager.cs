/*
 * Caching copies a listener's click and press delegates into a map keyed by the listener and sets
 * both to null, so its clicks do nothing. Resetting copies them back and removes the entry. A
 * reset only acts after a cache of the same listener.
 */
using System.Collections.Generic;

/// <summary>
/// Keeps a listener's delegates while the tutorial takes its clicks over, and gives them back.
/// </summary>
public class UIEventListenerManager : SingletonFactory<UIEventListenerManager>
{
    class CachedDelegates
    {
        public UIEventListener.VoidDelegate onClick;
        public UIEventListener.BoolDelegate onPress;
    }

    private Dictionary<UIEventListener, CachedDelegates> mCached = new Dictionary<UIEventListener, CachedDelegates>();

    public void CacheUIEventListenerAndSetNull(UIEventListener listener)
    {
        // A second cache is ignored, since it would store the nulls and lose the delegates.
        if (listener == null || mCached.ContainsKey(listener))
        {
            return;
        }
        mCached.Add(listener, new CachedDelegates { onClick = listener.onClick, onPress = listener.onPress });
        listener.onClick = null;
        listener.onPress = null;
    }

    public void ResetUIEventListener(UIEventListener listener)
    {
        CachedDelegates cached;
        if (listener == null || !mCached.TryGetValue(listener, out cached))
        {
            return;
        }
        listener.onClick = cached.onClick;
        listener.onPress = cached.onPress;
        mCached.Remove(listener);
    }
}
