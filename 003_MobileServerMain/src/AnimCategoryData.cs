using System.Collections.Generic;

/// <summary>
/// One turn of a hero as the battle plays it: what it plays (a normal attack, a cast, ...), the
/// skill, the effects on the targets, the passives shown before the attack, and what to do when
/// it is over.
/// </summary>
public class AnimCategoryData
{
    public readonly HERO_POS HeroPos;
    public readonly int SkillTemplateId;
    public readonly List<BehavioralEffectsBase> BehavioralEffectList;
    public readonly List<BehavioralEffectsBase> BeforeAttackEffectList;
    public System.Action AnimCategoryFinishCallBack;

    private readonly BattleCharacter.E_PLAY_ANIM_CATEGORY mPlayAnimCategory;

    // The wide area and the ultimate item show nothing of their own here: the skill's animation
    // slot tells the swing.
    public AnimCategoryData(HERO_POS heroPos, BattleCharacter.E_PLAY_ANIM_CATEGORY playAnimCategory, int skillTemplateId, bool isWideArea, int ultimateItemId,
                            List<BehavioralEffectsBase> behavioralEffectList, List<BehavioralEffectsBase> beforeAttackEffectList, System.Action finishCallBack)
    {
        HeroPos = heroPos;
        mPlayAnimCategory = playAnimCategory;
        SkillTemplateId = skillTemplateId;
        BehavioralEffectList = behavioralEffectList ?? new List<BehavioralEffectsBase>();
        BeforeAttackEffectList = beforeAttackEffectList ?? new List<BehavioralEffectsBase>();
        AnimCategoryFinishCallBack = finishCallBack;
    }

    public BattleCharacter.E_PLAY_ANIM_CATEGORY GetPlayAnimCategory()
    {
        return mPlayAnimCategory;
    }
}
