using UnityEngine;

/// <summary>
/// The world boss's rank window; its battle button is live only while the boss can be fought.
/// </summary>
public class WorldBossRankUI : WindowBase
{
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

    protected override void OnAwake()
    {
        sOpenedRankUI = this;
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "70_Close_btn", sender => CloseWindow(), DataSheet.E_SYSTEM_SOUND.WINDOW_CLOSE);
        RefreshButtonActive();
    }

    void RefreshButtonActive()
    {
        bool isBattle = SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.WorldBossStatus == E_WORLDBOSS_STATUS.E_BOSS_IN_BATTLE;
        Unity3dHelper.FindChildAndDoAction(gameObject, "Battle_btn", sender => Unity3dHelper.Component<UIButtonEnable>(sender).SetButtonEnable(isBattle));
    }
}
