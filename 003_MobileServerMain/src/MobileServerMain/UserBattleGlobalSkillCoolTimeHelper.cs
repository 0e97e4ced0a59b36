/*
 * Advances battle skill cooldowns by a time step and picks at most one action to fire this tick.
 * Priority runs in order: a pending first normal turn blocks everything, then a registered counter
 * attack, then a requested ultimate item, then an active skill from whichever side's cooldown has
 * ended. When both sides are ready, LastAutoCastSkillWasUser and the user's auto-cast or request
 * state break the tie. DoCounterItemSkill records the chosen side and resets that side's global
 * cooldown only when the cast succeeds.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MobileServerMain
{
    public static class UserBattleGlobalSkillCoolTimeHelper
    {
        public static bool DecreaseSkillCoolTimeDoCounterItemSkill(
            this UserBattleContext userBattleContext,
            int decreaseMilliSeconds,
            ref HERO_POS thisTurnHeroPos)
        {
            const bool _IS_USER_TURN = true;

            // Positions come from two separate GetHeroList queries whose flags differ only in the
            // second argument, and both are merged into one list.
            List<HERO_POS> heroPos = new List<HERO_POS>();
            var heroList = userBattleContext.GetHeroList(true, true, false);
            foreach (UserBattleHeroData hero in heroList)
            {
                heroPos.AddListVal(hero.HeroPos);
            }

            var getheroList = userBattleContext.GetHeroList(true, false, false);
            foreach (UserBattleHeroData hero in getheroList)
            {
                heroPos.AddListVal(hero.HeroPos);
            }

            // Only the collected positions have their cooldowns reduced, and this happens before
            // any early return, so time advances even when no action fires.
            userBattleContext.BattleSkillCool.DecreaseAliveHeroSkillCool(
                decreaseMilliSeconds,
                heroPos);

            bool hasNormalTurn = userBattleContext.mTurnSelector.HaveFirstNormalTurn();
            if (hasNormalTurn)
            {
                //사용가능 상태에서 일반공격이 세팅된 상태고 지금은 최초의 턴이면 아무 액션을 취하지 않는다.
                //일반공격 진행이 동시사용되면 몬스터의 아이템일 경우에 몬스터 인식을 못해 다음 진행에서 턴을 받을 수 없게된다.
                return false;
            }

            // A true result means an action was taken this tick, and thisTurnHeroPos may have been
            // set by that call.
            if (CounterAttack.FetchRegisteredCounterAttackApply(userBattleContext, ref thisTurnHeroPos))
            {
                return true;
            }

            if (SkillInvoker.UserCastRequestedUltimateItem(userBattleContext))
            {
                return true;
            }

            bool isUserSkillCoolEnded = false;
            bool isEnemySkillCoolEnded = false;
            userBattleContext.BattleSkillCool.CheckSkillCoolEnded(
                ref isUserSkillCoolEnded, ref isEnemySkillCoolEnded, userBattleContext);
            // When the user's turn is pending, an ended enemy cooldown is ignored for this tick.
            if (userBattleContext.BattleSkillCool.ToBeUserTurn)
            {
                if (isEnemySkillCoolEnded)
                {
                    isEnemySkillCoolEnded = false;
                }
            }
            if ((!isUserSkillCoolEnded) && (!isEnemySkillCoolEnded))
            {
                return false;
            }

            // For example, if the last auto-cast was the enemy's and the user has auto-cast on,
            // the enemy flag is cleared and the user acts.
            if (isUserSkillCoolEnded && isEnemySkillCoolEnded)
            {
                if (userBattleContext.LastAutoCastSkillWasUser)
                {
                    isUserSkillCoolEnded = false;
                }
                else
                {
                    if ((!userBattleContext.AutoCastUserSkill) && (!userBattleContext.RequestUseSkill.HasRequestedSkill()))
                    {
                        isUserSkillCoolEnded = false;
                    }
                    else
                    {
                        isEnemySkillCoolEnded = false;
                    }
                }
            }

            // After the tie-break, at most one flag is still true, so the user flag alone selects
            // the side.
            if (DoCounterItemSkill(userBattleContext, isUserSkillCoolEnded == _IS_USER_TURN, ref thisTurnHeroPos))
            {
                return true;
            }

            return false;
        }

        private static bool DoCounterItemSkill(
            this UserBattleContext userBattleContext,
            bool isUserTurn,
            ref HERO_POS thisTurnHeroPos)
        {
            // The side is recorded before the cast is attempted, so the next tie-break alternates
            // even if this cast fails.
            userBattleContext.LastAutoCastSkillWasUser = isUserTurn;
            if (SkillInvoker.HeroCastActiveSkill(userBattleContext, isUserTurn, ref thisTurnHeroPos))
            {
                //쿨타임 리셋의 예: 몬스터 쿨타임 10초짜리 스킬이다. 9초에 영웅들 스킬이나 아이템이 나가면 그때 리셋이다.
                userBattleContext.BattleSkillCool.ResetGlobalSkillCoolTime(isUserTurn);
                return true;
            }

            return false;
        }
    }
}
