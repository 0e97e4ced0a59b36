/*
 * ShowWorldBossRankUI opens the view through WindowManager and attaches this script. Its OnAwake
 * stores the instance in a static field, wires the buttons, fills the reward grid from the sheet
 * and asks the server for ranks. The static methods reach the open window through that field. This
 * is how the server's ranking reply gets listed and how a change in boss status updates the battle
 * button.
 */
using UnityEngine;

/// <summary>
/// The world boss's rank window; its battle button is live only while the boss can be fought.
/// </summary>
public class WorldBossRankUI : WindowBase
{
    /// <summary>
    /// Set in OnAwake, so it holds the rank window that woke last.
    /// </summary>
    static WorldBossRankUI sOpenedRankUI;

    public static void ShowWorldBossRankUI()
    {
        GameObject window = SingletonFactory<WindowManager>.Ins().OpenWindowGetWindowGameObject(UIWindowConfig.Ins.WorldBossRankUI);
        if (window != null)
        {
            window.Component<WorldBossRankUI>();
        }
    }

    // Refreshes the open rank window's button, if one is open.
    public static void RefreshButtonActiveStatic()
    {
        if (sOpenedRankUI != null)
        {
            sOpenedRankUI.RefreshButtonActive();
        }
    }

    // The ranks asked for when the window opens.
    const int RANKING_COUNT = 10;

    // Lists the ranking the server sent in the open rank window, if one is open.
    public static void SetRankingStatic(System.Collections.Generic.List<ReadPacket.SC_WORLDBOSS_RANKING.rankTupleTuple> ranking)
    {
        // A ranking reply that arrives with no window recorded is dropped.
        if (sOpenedRankUI == null)
        {
            return;
        }
        GameObject grid = sOpenedRankUI.gameObject.FindChild("RankGrid");
        // Rows are added after any already in RankGrid, in the order of the list.
        foreach (ReadPacket.SC_WORLDBOSS_RANKING.rankTupleTuple rank in ranking)
        {
            GameObject item = NGUITools.AddChild(grid, UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>("Art/UI/WorldBoss/WorldBossRankItem"));
            item.GetComponent<WorldBossRankItem>().SetRankData(rank.userUniqueKey, rank.dispName, rank.rank, rank.damagePoint, rank.deckLeaderHeroTemplateId, rank.rankPercentage);
        }
    }

    protected override void OnAwake()
    {
        sOpenedRankUI = this;
        // The click's sender is not used. Closing goes through WindowBase.CloseWindow and its
        // hooks.
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "70_Close_btn", sender => CloseWindow(), DataSheet.E_SYSTEM_SOUND.WINDOW_CLOSE);
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "Info_btn", sender => WorldBossInfoUI.ShowWorldBossInfoUI(), DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
        // The handler is attached whether or not a battle is possible. The RefreshButtonActive
        // call below decides whether the button can be pressed.
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "Battle_btn", sender =>
            SingletonFactory<PersistantFromLobby>.Ins().FromLobbyEnterGame(false, 0, SA.common.Datas.BattleDefine.BATTLETYPE.WORLDBOSS, false, 0, false, false), DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
        // Sets the button from the boss status already held, before any reply arrives.
        RefreshButtonActive();

        GameObject rewardGrid = gameObject.FindChild("RewardGrid");
        // Adds one reward item per participation count key in the sheet, in the dictionary's
        // enumeration order.
        foreach (int participationCount in SingletonFactory<DataSheet>.Ins().GetWorldBossParticipationRewardDictionary().Keys)
        {
            GameObject item = NGUITools.AddChild(rewardGrid, UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>("Art/UI/WorldBoss/WorldBossParticipationRewardItem"));
            item.GetComponent<WorldBossParticipationRewardItem>().SetWorldBossParticipationCount(participationCount);
        }
        // The reply is listed later by SetRankingStatic. That works only because sOpenedRankUI was
        // set at the top of this method.
        UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_GetWorldBossRanking(1, RANKING_COUNT);
    }

    void RefreshButtonActive()
    {
        // Only E_BOSS_IN_BATTLE enables the button. Every other status disables it.
        bool isBattle = SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.WorldBossStatus == E_WORLDBOSS_STATUS.E_BOSS_IN_BATTLE;
        // Component adds UIButtonEnable to the button if it has none, so SetButtonEnable always
        // has a target.
        Unity3dHelper.FindChildAndDoAction(gameObject, "Battle_btn", sender => Unity3dHelper.Component<UIButtonEnable>(sender).SetButtonEnable(isBattle));
    }
}
