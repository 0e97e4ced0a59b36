/*
 * Opens the period quest list through a static call that builds one item per achievement under
 * QuestGrid and keeps the caller's callback. That callback runs when the window closes, or at once
 * if the window cannot open.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The list of the period quests: each line shows the quest's name and its reward.
/// </summary>
public class DailyQuestUI : WindowBase
{
    private System.Action mCloseCallback;

    public static void ShowDailyQuestUI(List<DataSheet.Achievement> periodAchievementList, System.Action closeCallback)
    {
        GameObject targetGameObject = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.DailyQuestUI);
        if (targetGameObject == null)
        {
            closeCallback.SafeInvoke();
            return;
        }

        DailyQuestUI component = Unity3dHelper.Component<DailyQuestUI>(targetGameObject);
        component.CreateQuestItems(periodAchievementList);
        // Set after the items are built; OnAfterWindowClose reads it.
        component.mCloseCallback = closeCallback;
    }

    protected override void OnAwake()
    {
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "70_OK_btn", (sender) =>
        {
            CloseWindow();
        }, DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
    }

    void CreateQuestItems(List<DataSheet.Achievement> periodAchievementList)
    {
        GameObject grid = gameObject.FindChild("QuestGrid");
        GameObject itemPrefab = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>("Art/UI/Quest/DailyQuestItem");
        // If the grid or the item prefab is not found, the window stays open with no items.
        if (grid == null || itemPrefab == null)
        {
            return;
        }

        foreach (DataSheet.Achievement achieve in periodAchievementList)
        {
            GameObject item = NGUITools.AddChild(grid, itemPrefab);
            // Each item is named by its achievement id, e.g. achievement 1203 gives an item named
            // "1203".
            item.name = achieve.AchievementId.ToString();
            // With period name P and quest name Q the line reads "[P] Q".
            Unity3dHelper.FindChildAndComponent<UILabel>(item, "Name_Label").SetText(string.Format("[{0}] {1}", AchievementHelper.GetPeriodAchievementName(achieve), AchievementHelper.GetAchievementDispName(achieve)));
            Unity3dHelper.FindChildAndComponent<UILabel>(item, "Reward_Label").SetText(MessageHelper.GetRewardMessage(achieve.RewardResType, achieve.RewardTemplateId, achieve.RewardAmount));
        }
    }

    protected override void OnAfterWindowClose()
    {
        // Cleared before it runs, so the callback fires at most once per open even if the window
        // is closed again.
        System.Action closeCallback = mCloseCallback;
        mCloseCallback = null;
        closeCallback.SafeInvoke();
    }
}
