using System.Collections.Generic;

/// <summary>
/// The deck screen's state: the heroes kept out of its sorting while the quest and book screens
/// show them, and the reinforce the user sets up.
/// </summary>
public class DeckManager
{
    public static HashSet<long> SortingExceptionUserHeroNormalHashSet = new HashSet<long>();
    public static HashSet<long> SortingExceptionUserHeroMeterialHashSet = new HashSet<long>();

    // Gold the reinforce being set up costs.
    public int CurrentReinforceNeedCost;

    public bool IsAtLeastOneMoreCardCurrentDeck()
    {
        return SingletonFactory<PersistantFromLobby>.Ins().GetUserHeroList().Count > 0;
    }

    public int GetCurrentReinforceNeedCost()
    {
        return CurrentReinforceNeedCost;
    }
}
