using System.Collections.Generic;

/// <summary>
/// The skill cool times of a battle: one per hero, and one global cool time per side that
/// starts again after each side's cast.
/// </summary>
public class BattleSkillCool
{
    private Dictionary<HERO_POS, int> mHeroCoolMilliSeconds = new Dictionary<HERO_POS, int>();
    public int UserGlobalCoolMilliSeconds;
    public int EnemyGlobalCoolMilliSeconds;

    // After an enemy cast the next turn belongs to the user.
    public bool ToBeUserTurn;

    public void SetHeroSkillCool(HERO_POS heroPos, int milliSeconds)
    {
        mHeroCoolMilliSeconds[heroPos] = milliSeconds;
    }

    public bool IsHeroSkillCoolEnded(HERO_POS heroPos)
    {
        return mHeroCoolMilliSeconds.GetVal(heroPos) <= 0;
    }

    public void DecreaseAliveHeroSkillCool(int decreaseMilliSeconds, List<HERO_POS> aliveHeroPos)
    {
        UserGlobalCoolMilliSeconds = System.Math.Max(0, UserGlobalCoolMilliSeconds - decreaseMilliSeconds);
        EnemyGlobalCoolMilliSeconds = System.Math.Max(0, EnemyGlobalCoolMilliSeconds - decreaseMilliSeconds);
        foreach (HERO_POS heroPos in aliveHeroPos)
        {
            int left;
            if (mHeroCoolMilliSeconds.TryGetValue(heroPos, out left))
            {
                mHeroCoolMilliSeconds[heroPos] = System.Math.Max(0, left - decreaseMilliSeconds);
            }
        }
    }

    // A side's cool time has ended when its global cool time is over and one of its living
    // heroes has its skill ready. The user's turn after an enemy cast passes while the user has
    // asked for nothing (and casts nothing by itself).
    public void CheckSkillCoolEnded(ref bool isUserSkillCoolEnded, ref bool isEnemySkillCoolEnded, UserBattleContext userBattleContext)
    {
        if (!userBattleContext.AutoCastUserSkill && !userBattleContext.RequestUseSkill.HasRequestedSkill())
        {
            ToBeUserTurn = false;
        }
        isUserSkillCoolEnded = UserGlobalCoolMilliSeconds <= 0 && HasReadyHero(userBattleContext, true);
        isEnemySkillCoolEnded = EnemyGlobalCoolMilliSeconds <= 0 && HasReadyHero(userBattleContext, false);
    }

    private bool HasReadyHero(UserBattleContext userBattleContext, bool isUser)
    {
        foreach (UserBattleHeroData hero in userBattleContext.GetHeroList(true, isUser, false))
        {
            if (IsHeroSkillCoolEnded(hero.HeroPos))
            {
                return true;
            }
        }
        return false;
    }

    public void ResetGlobalSkillCoolTime(bool isUserTurn)
    {
        int coolMilliSeconds = SingletonFactory<DataSheet>.Ins().SystemConfig.BattleConfigSkill.GlobalSkillCoolTimeSeconds * 1000;
        if (isUserTurn)
        {
            UserGlobalCoolMilliSeconds = coolMilliSeconds;
        }
        else
        {
            EnemyGlobalCoolMilliSeconds = coolMilliSeconds;
        }
        ToBeUserTurn = !isUserTurn;
    }
}
