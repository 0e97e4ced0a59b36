using UnityEngine;
using static DataSheet;

/// <summary>
/// Reads a play guide's row: how far each position's hero stands from its place.
/// </summary>
public static class PlayGuideDataHelper
{
    // The user's heroes 1 to 5 and the helper take offsets 1 to 6, the enemies 1 to 5 offsets 7
    // to 11.
    public static Vector3 GetHeroPosOffset(PlayGuideData playGuideData, HERO_POS heroPos)
    {
        string[] offsets =
        {
            playGuideData.HeroPos1_offset, playGuideData.HeroPos2_offset, playGuideData.HeroPos3_offset, playGuideData.HeroPos4_offset, playGuideData.HeroPos5_offset, playGuideData.HeroPos6_offset,
            playGuideData.HeroPos7_offset, playGuideData.HeroPos8_offset, playGuideData.HeroPos9_offset, playGuideData.HeroPos10_offset, playGuideData.HeroPos11_offset,
        };
        int index = heroPos >= HERO_POS.ENEMYHERO_1 ? 6 + (heroPos - HERO_POS.ENEMYHERO_1) : heroPos - HERO_POS.USERHERO_1;
        if (index < 0 || index >= offsets.Length)
        {
            return Vector3.zero;
        }
        return Unity3dHelper.StringToVector3_DefaultZero(offsets[index]);
    }
}
