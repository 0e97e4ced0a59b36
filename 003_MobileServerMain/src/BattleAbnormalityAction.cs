/*
 * Tracks each battle hero's round skill effects by position and shows them as an icon and a kept
 * effect object, each found again by a name built from the skill effect id. Adding or removing an
 * abnormality updates the id list, then the effect object, then RefreshHeroCanAct. That method
 * rescans the whole list to turn the skill button on or off and to switch between the stun and
 * idle animations. Icons are handled apart from the list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The round skill effects on the heroes, as the SkillEffectAbnormalityDisplay sheet shows them:
/// an icon on the hero and an effect kept on it until the effect is removed. A stun, freeze or
/// silence keeps the hero's skills from being used (a stun or freeze also stuns the hero).
/// </summary>
public class BattleAbnormalityAction
{
    /// <summary>
    /// Each position's skill effect ids, made on the first add; an id added twice is kept twice,
    /// and one remove takes off one copy.
    /// </summary>
    private readonly Dictionary<HERO_POS, List<int>> mAbnormalities = new Dictionary<HERO_POS, List<int>>();

    public void AppendSkillEffectIcon(HERO_POS heroPos, int skillEffectId)
    {
        GameObject hero = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(heroPos);
        DataSheet.SkillEffectAbnormalityDisplay display = SingletonFactory<DataSheet>.Ins().GetSkillEffectAbnormalityDisplay(skillEffectId);
        // Nothing is shown without a hero or a display row, and the name check keeps one icon per
        // id on a hero; RemoveSkillEffectIcon finds it by the same name.
        if (hero == null || display == null || hero.FindChild("SkillEffectIcon_" + skillEffectId) != null)
        {
            return;
        }
        GameObject icon = new GameObject("SkillEffectIcon_" + skillEffectId);
        icon.transform.parent = hero.transform;
        icon.AddComponent<UITexture>().mainTexture = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<Texture>(display.EffectIconName);
    }

    public void RemoveSkillEffectIcon(HERO_POS heroPos, int skillEffectId)
    {
        DestroyHeroChild(heroPos, "SkillEffectIcon_" + skillEffectId);
    }

    public void HeroAddAbnormality(HERO_POS heroPos, int skillEffectId)
    {
        // GetVal gives null for a position not seen yet, so the list is made here;
        // RefreshHeroCanAct indexes the dictionary directly and needs the entry.
        List<int> abnormalities = mAbnormalities.GetVal(heroPos);
        if (abnormalities == null)
        {
            abnormalities = new List<int>();
            mAbnormalities.Add(heroPos, abnormalities);
        }
        abnormalities.Add(skillEffectId);
        HeroAddAbnormalityEffectPrefab(heroPos, skillEffectId);
        RefreshHeroCanAct(heroPos);
    }

    // Keeps the abnormality's effect on the hero.
    public void HeroAddAbnormalityEffectPrefab(HERO_POS heroPos, int skillEffectId)
    {
        GameObject hero = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(heroPos);
        DataSheet.SkillEffectAbnormalityDisplay display = SingletonFactory<DataSheet>.Ins().GetSkillEffectAbnormalityDisplay(skillEffectId);
        if (hero == null || display == null || hero.FindChild("Abnormality_" + skillEffectId) != null)
        {
            return;
        }
        // EES_KEEP skips the timed destroy in CreateEffect, so the effect stays until
        // HeroRemoveAbnormality destroys it by this name.
        GameObject effect = Action.Instance<BattleEffectAction>().CreateEffect(display.EffectPrefabPath, hero, E_EFFECT_STATUS.EES_KEEP);
        if (effect != null)
        {
            effect.name = "Abnormality_" + skillEffectId;
        }
    }

    public void HeroRemoveAbnormality(HERO_POS heroPos, int skillEffectId)
    {
        List<int> abnormalities = mAbnormalities.GetVal(heroPos);
        // Remove is true only when the id was in the list, so an id never added changes nothing.
        if (abnormalities != null && abnormalities.Remove(skillEffectId))
        {
            DestroyHeroChild(heroPos, "Abnormality_" + skillEffectId);
            RefreshHeroCanAct(heroPos);
        }
    }

    private static void DestroyHeroChild(HERO_POS heroPos, string childName)
    {
        GameObject hero = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(heroPos);
        GameObject child = hero == null ? null : hero.FindChild(childName);
        if (child != null)
        {
            // DestroyImmediate takes the object away at once, where Destroy would leave it until
            // the end of the frame.
            Object.DestroyImmediate(child);
        }
    }

    private void RefreshHeroCanAct(HERO_POS heroPos)
    {
        bool isStunned = false;
        bool isSilenced = false;
        // Every id left is scanned: with a stun and a silence, removing the stun leaves isSilenced
        // true, so the skill button stays off.
        foreach (int skillEffectId in mAbnormalities[heroPos])
        {
            DataSheet.SkillEffect skillEffect = SingletonFactory<DataSheet>.Ins().GetSkillEffect(skillEffectId);
            if (skillEffect == null)
            {
                continue;
            }
            isStunned |= skillEffect.EffectType == DataSheet.E_EFFECT_TYPE.STUN || skillEffect.EffectType == DataSheet.E_EFFECT_TYPE.FREEZE;
            isSilenced |= skillEffect.EffectType == DataSheet.E_EFFECT_TYPE.SILENCE;
        }
        UserInfo userInfo = UserInfo.UserInfoList.Find(info => info.UserInfo_HeroPos == heroPos);
        if (userInfo != null)
        {
            userInfo.SetHeroSkillButtonCanAttack(!isStunned && !isSilenced);
        }
        GameObject hero = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(heroPos);
        // A dead hero's button is still updated above, but its animation is left as it is.
        if (hero == null || SingletonFactory<BattleHeroDataManager>.Ins().IsHeroDead(heroPos))
        {
            return;
        }
        if (isStunned)
        {
            Unity3dHelper.Component<HeroAnimation>(hero).PlayAnimation(AniHelper.STUN_STATE);
        }
        else if (AniHelper.GetCurrentAniNameHash(Unity3dHelper.Component<Animator>(hero)) == AniHelper.STUN_STATE)
        {
            Unity3dHelper.Component<HeroAnimation>(hero).PlayAnimation(AniHelper.IDLE_STATE);
        }
    }
}
