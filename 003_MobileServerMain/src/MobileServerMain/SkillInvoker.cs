/// <summary>
/// Casts skills in a battle: the ultimate item the user asked for, and heroes' active skills.
/// </summary>
public static class SkillInvoker
{
    public static bool UserCastRequestedUltimateItem(UserBattleContext userBattleContext)
    {
        if (!userBattleContext.RequestedUltimateItem)
        {
            return false;
        }
        userBattleContext.RequestedUltimateItem = false;
        return true;
    }

    /// <summary>
    /// One hero of the side casts its active skill: for the user, the hero asked for first, or
    /// with auto cast the first ready hero; for the enemy, the first ready hero. Its skill cool
    /// time starts again.
    /// </summary>
    public static bool HeroCastActiveSkill(UserBattleContext userBattleContext, bool isUserTurn, ref HERO_POS thisTurnHeroPos)
    {
        BattleSkillCool skillCool = userBattleContext.BattleSkillCool;
        UserBattleHeroData caster = null;
        if (isUserTurn && userBattleContext.RequestUseSkill.HasRequestedSkill())
        {
            UserBattleHeroData requested = userBattleContext.GetHeroData(userBattleContext.RequestUseSkill.RequestedHeroPos.Peek());
            if (requested != null && !requested.IsDead && skillCool.IsHeroSkillCoolEnded(requested.HeroPos))
            {
                userBattleContext.RequestUseSkill.RequestedHeroPos.Dequeue();
                caster = requested;
            }
        }
        if (caster == null && (!isUserTurn || userBattleContext.AutoCastUserSkill))
        {
            caster = userBattleContext.GetHeroList(true, isUserTurn, false).Find(hero => skillCool.IsHeroSkillCoolEnded(hero.HeroPos));
        }
        if (caster == null)
        {
            return false;
        }

        thisTurnHeroPos = caster.HeroPos;
        skillCool.SetHeroSkillCool(caster.HeroPos, caster.SkillCoolTimeMilliSeconds);
        return true;
    }
}
