using UnityEngine;

/// <summary>
/// A hit on a target: its HP becomes what the server sent, the damage floats over it, and the hero
/// turns to its attacker and plays the hit (not when it evaded or was immune, nor when it falls).
/// </summary>
public class BattleAction
{
    public void PlayTargetHitAction(HERO_POS casterPos, GameObject hitObject, int skillTemplateId, int skillEffectId, HERO_POS targetPos,
                                    int damage, int curHp, int maxHp, bool isCritical, bool isLastHit, bool isEvade, bool isImmune, E_BEHAVIORAL_TYPE behavioralType)
    {
        SingletonFactory<BattleHeroDataManager>.Ins().setHeroHpInfo(targetPos, curHp, maxHp);
        if (hitObject == null || isEvade || isImmune)
        {
            return;
        }
        Action.Instance<BattleShowDamageAction>().OnShowDamageFont(targetPos, damage, isCritical);

        GameObject caster = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(casterPos);
        if (caster != null && caster != hitObject)
        {
            hitObject.transform.LookAt(caster.transform.position);
        }
        BattleCharacter character = hitObject.GetComponent<BattleCharacter>();
        if (character != null)
        {
            character.SetVisibleFootHold(true);
        }
        if (isLastHit && curHp <= 0)
        {
            return;
        }
        HeroAnimation heroAnimation = Unity3dHelper.Component<HeroAnimation>(hitObject);
        heroAnimation.PlayAnimationCancelable(AniHelper.HIT_STATE, null, delegate()
        {
            heroAnimation.PlayAnimation(AniHelper.IDLE_STATE);
        });
    }
}
