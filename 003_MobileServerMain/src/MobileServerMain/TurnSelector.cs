/// <summary>
/// Picks whose turn comes next in a battle; the first normal attack of a battle may be set before
/// any skill can be cast.
/// </summary>
public class TurnSelector
{
    public HERO_POS FirstNormalTurnHeroPos = HERO_POS.INVALID_HERO_POS;

    public bool HaveFirstNormalTurn()
    {
        return FirstNormalTurnHeroPos != HERO_POS.INVALID_HERO_POS;
    }
}
