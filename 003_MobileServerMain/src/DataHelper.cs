/// <summary>
/// The game's data helpers (dummies, ...): one shared instance of each kind, made on first use,
/// kept with the game's actions.
/// </summary>
public static class DataHelper
{
    public static T Instance<T>() where T : new()
    {
        return Action.Instance<T>();
    }
}
