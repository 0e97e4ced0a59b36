using System.Collections.Generic;

/// <summary>
/// The game's data helpers (dummies, ...): one shared instance of each kind, made on first use.
/// </summary>
public static class DataHelper
{
    static readonly Dictionary<System.Type, object> sInstances = new Dictionary<System.Type, object>();

    public static T Instance<T>() where T : new()
    {
        object instance;
        if (!sInstances.TryGetValue(typeof(T), out instance))
        {
            instance = new T();
            sInstances.Add(typeof(T), instance);
        }
        return (T)instance;
    }
}
