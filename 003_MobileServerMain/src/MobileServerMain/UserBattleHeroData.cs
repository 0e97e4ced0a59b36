/// <summary>
/// One hero in a running battle: where it stands, whether it still fights, and how long its
/// active skill takes to cool down.
/// </summary>
public class UserBattleHeroData
{
    public HERO_POS HeroPos;
    public bool IsDead;
    public int SkillCoolTimeMilliSeconds;

    public bool IsUserHero
    {
        get { return HeroPos < HERO_POS.USERENEMY_SEPERATOR; }
    }
}
