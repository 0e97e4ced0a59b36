using System.Collections.Generic;

/// <summary>
/// The game's actions: one shared instance of each kind (sound, effects, camera, ...), made on
/// first use. It shares its name with System.Action; files that use the delegate name it
/// System.Action.
/// </summary>
public class Action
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
