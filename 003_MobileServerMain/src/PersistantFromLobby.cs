using System.Collections.Generic;

/// <summary>
/// The user's state that the lobby holds and hands on to the other scenes.
/// </summary>
public class PersistantFromLobby : SingletonFactory<PersistantFromLobby>
{
    public List<UserHero> UserHeroList = new List<UserHero>();
    public List<UserItem> UserItemList = new List<UserItem>();

    // The admin menu's debug switches.
    public BHSAdminOption BHSOption = new BHSAdminOption();

    // Forgets the user's state and goes back to the intro, which logs in again.
    public static void ResetAllGotoIntroScene()
    {
        PersistantFromLobby lobby = SingletonFactory<PersistantFromLobby>.Ins();
        lobby.HoldingUserData = new UserData();
        lobby.CurrentWorldBoss = new CurrentWorldBossData();
        lobby.UserHeroList.Clear();
        lobby.UserItemList.Clear();
        PacketHandlerProcessor.Ins().Disconnect();
        UnityEngine.Application.LoadLevel((int)SCENE_NO.SCENE_INTRO);
    }

    // What the lobby shows first when it opens.
    public LobbyUI.E_SHOW_LOBBY_UI ShowLobbyUI = LobbyUI.E_SHOW_LOBBY_UI.NONE;

    public void GoLobbySceneAndShowLobbyUI(LobbyUI.E_SHOW_LOBBY_UI showLobbyUI)
    {
        ShowLobbyUI = showLobbyUI;
        UnityEngine.Application.LoadLevel((int)SCENE_NO.SCENE_LOBBY);
    }

    // Whether count more heroes or items fit in the user's slots.
    public bool IsPermitInven(DataSheet.E_RES_TYPE resType, int templateId, int count, bool isNowInBattle)
    {
        switch (resType)
        {
            case DataSheet.E_RES_TYPE.ERT_HERO:
                return UserHeroList.Count + count <= HoldingUserData.HeroDeckSize;
            case DataSheet.E_RES_TYPE.ERT_EQUIPITEM:
                return UserItemList.Count + count <= HoldingUserData.ItemSlotSize;
        }
        return true;
    }

    public UserData HoldingUserData = new UserData();
    public CurrentWorldBossData CurrentWorldBoss = new CurrentWorldBossData();

    // The battle speed the user chose, and whether the fastest one is open to the user.
    public TickCountHelper.E_TIMESCALER mGameSpeed = TickCountHelper.E_TIMESCALER.TSL_SPEED1;
    public bool canUse4xSpeed;
}
