using System.Collections.Generic;

/// <summary>
/// A party the game sets up itself, such as a play guide's, that the battle uses in place of the
/// user's party.
/// </summary>
public class CustomParty : SingletonFactory<CustomParty>
{
    // The hero template at each position; 0 leaves the position empty.
    public Dictionary<HERO_POS, int> PartyHeroTemplateIdMap = new Dictionary<HERO_POS, int>();
    public bool IsUseCustomParty;

    public void SetPartyData(HERO_POS heroPos, int heroTemplateId, bool IsUse)
    {
        PartyHeroTemplateIdMap[heroPos] = heroTemplateId;
        IsUseCustomParty = IsUse;
    }
}
