using UnityEngine;
using static DataSheet;

/// <summary>
/// Reads a play guide's hero action step: whose step it is and where its targets stand.
/// </summary>
public static class PlayGuideActionScriptDataHelper
{
    public static HERO_POS GetActionHeroPos(PlayGuideActionScriptData data)
    {
        return ConverHeroPosInPlayGuide_To_HeroPos(data.HeroPos);
    }

    // The guide's heroes 1 to 6 are the user's five and the helper; its enemies 1 to 5 the
    // enemies'. None is no position.
    public static HERO_POS ConverHeroPosInPlayGuide_To_HeroPos(E_HERO_POS_IN_PLAY_GUIDE heroPos)
    {
        if (heroPos >= E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1 && heroPos <= E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_6)
        {
            return HERO_POS.USERHERO_1 + (heroPos - E_HERO_POS_IN_PLAY_GUIDE.EHP_HERO_1);
        }
        if (heroPos >= E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1 && heroPos <= E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_5)
        {
            return HERO_POS.ENEMYHERO_1 + (heroPos - E_HERO_POS_IN_PLAY_GUIDE.EHP_ENEMY_1);
        }
        return HERO_POS.INVALID_HERO_POS;
    }

    // The first target set, with its offset; no position when none is set.
    public static void GetFirstValidTargetHeroPos(PlayGuideActionScriptData data, out HERO_POS heroPos, out Vector3 offset)
    {
        E_HERO_POS_IN_PLAY_GUIDE[] targets = { data.TargetPos1, data.TargetPos2, data.TargetPos3, data.TargetPos4, data.TargetPos5, data.TargetPos6 };
        string[] offsets = { data.TargetPos1_offset, data.TargetPos2_offset, data.TargetPos3_offset, data.TargetPos4_offset, data.TargetPos5_offset, data.TargetPos6_offset };
        for (int i = 0; i < targets.Length; i++)
        {
            heroPos = ConverHeroPosInPlayGuide_To_HeroPos(targets[i]);
            if (heroPos != HERO_POS.INVALID_HERO_POS)
            {
                offset = Unity3dHelper.StringToVector3_DefaultZero(offsets[i]);
                return;
            }
        }
        heroPos = HERO_POS.INVALID_HERO_POS;
        offset = Vector3.zero;
    }
}
