/// <summary>
/// One hero in a running battle: where it stands, whether it still fights, and how long its
/// active skill takes to cool down.
/// </summary>
public class UserBattleHeroData
{
    public HERO_POS HeroPos;
    public bool IsDead;
    public int SkillCoolTimeMilliSeconds;
    // The hero, its level and enchant, and its attack and defence in the battle.
    public int HeroTemplateId;
    public int HeroLevel = 1;
    public int HeroEnchantNo;
    public UserPropIntValue Attack = new UserPropIntValue();
    public UserPropIntValue Defence = new UserPropIntValue();

    public bool IsUserHero
    {
        get { return HeroPos < HERO_POS.USERENEMY_SEPERATOR; }
    }
}
