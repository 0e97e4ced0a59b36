using UnityEngine;

/// <summary>
/// The battle field's positions, from the battle-position view (Art/TA/BattlePosition/BattlePosition,
/// one child a position, named after it): loaded once into the scene as "BattlePosition".
/// </summary>
public static class HeroPosDirHelper
{
    // Null for a position the view does not hold.
    public static HeroPosData GetHeroPosData(HERO_POS heroPos)
    {
        GameObject battlePosition = GameObject.Find("BattlePosition");
        if (battlePosition == null)
        {
            battlePosition = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResouceAndIntantiate("Art/TA/BattlePosition/BattlePosition");
            if (battlePosition == null)
            {
                return null;
            }
            battlePosition.name = "BattlePosition";
        }
        Transform position = battlePosition.transform.Find(heroPos.ToString());
        if (position == null)
        {
            return null;
        }
        return new HeroPosData { WorldPos = position.position, WorldRotation = position.rotation };
    }
}
