/*
 * Shows the one-time clear reward for a map. Awake caches the reward sprite and the stage label,
 * and SetMapId fills them from the map's one-time clear drop box.
 */
using UnityEngine;

public class StageClearReward : MMBehavior
{
    private UISprite rewardSprite;
    private UILabel rewardLabel;

    private void Awake()
    {
        rewardSprite = Unity3dHelper.FindChildAndComponent<UISprite>(gameObject, "reward");
        rewardLabel = Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Label_stage");
    }

    public void SetMapId(int mapId)
    {
        DataSheet.MapData mapData = SingletonFactory<DataSheet>.Ins().GetMapData(mapId);
        // An unknown map, or a map without a one-time drop box, returns early and leaves the label
        // and sprite as they were.
        if (mapData == null)
        {
            return;
        }

        DataSheet.DropBox dropBox = MapDataHelper.GetOneTimeClearDropBox(mapId);
        if (dropBox == null)
        {
            return;
        }
        rewardLabel.SetText(dropBox.Amount.ToStringWithComma());
        NGUIExtensionHelper.SetSafeSpriteName(rewardSprite, RewardSpriteDataHelper.GetSmallRewardSpriteName(dropBox.RewardResType, dropBox.TemplateId));
    }
}
