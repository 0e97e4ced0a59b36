/// <summary>
/// Counterattacks: a hero that was hit may strike back before the next skill turn.
/// </summary>
public static class CounterAttack
{
    // Takes the next registered counterattack of a living hero; its hero gets this turn.
    public static bool FetchRegisteredCounterAttackApply(UserBattleContext userBattleContext, ref HERO_POS thisTurnHeroPos)
    {
        while (userBattleContext.RegisteredCounterAttacks.Count > 0)
        {
            UserBattleHeroData hero = userBattleContext.GetHeroData(userBattleContext.RegisteredCounterAttacks.Dequeue());
            if (hero != null && !hero.IsDead)
            {
                thisTurnHeroPos = hero.HeroPos;
                return true;
            }
        }
        return false;
    }
}
