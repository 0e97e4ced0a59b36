using System.Collections.Generic;

/// <summary>
/// One running battle on the server side: both sides' heroes, the skill cool times, the turn
/// order and what the user has asked for.
/// </summary>
public class UserBattleContext
{
    public List<UserBattleHeroData> HeroList = new List<UserBattleHeroData>();
    public BattleSkillCool BattleSkillCool = new BattleSkillCool();
    public TurnSelector mTurnSelector = new TurnSelector();
    public RequestUseSkill RequestUseSkill = new RequestUseSkill();
    public bool AutoCastUserSkill;
    public bool LastAutoCastSkillWasUser;

    // Counterattacks the battle has registered, and whether the user asked for the ultimate item.
    public Queue<HERO_POS> RegisteredCounterAttacks = new Queue<HERO_POS>();
    public bool RequestedUltimateItem;

    /// <summary>
    /// The heroes of one side (userSide) that are alive (alive) or dead (dead).
    /// </summary>
    public List<UserBattleHeroData> GetHeroList(bool alive, bool userSide, bool dead)
    {
        List<UserBattleHeroData> heroes = new List<UserBattleHeroData>();
        foreach (UserBattleHeroData hero in HeroList)
        {
            if (hero.IsUserHero == userSide && ((alive && !hero.IsDead) || (dead && hero.IsDead)))
            {
                heroes.Add(hero);
            }
        }
        return heroes;
    }

    public UserBattleHeroData GetHeroData(HERO_POS heroPos)
    {
        return HeroList.Find(hero => hero.HeroPos == heroPos);
    }
}
