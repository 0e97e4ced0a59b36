using SA.common.Datas.BattleDefine;
using System.Collections.Generic;

/// <summary>
/// The user's state that the lobby holds and hands on to the other scenes.
/// </summary>
public class PersistantFromLobby : SingletonFactory<PersistantFromLobby>
{
    public List<UserHero> UserHeroList = new List<UserHero>();
    public List<UserItem> UserItemList = new List<UserItem>();

    // The attendance the server sent: the calendar, today's day, and whether to show it; the
    // congratulations waiting for the lobby.
    public DataSheet.E_ATTENDANCE_TYPE UserAttendType = DataSheet.E_ATTENDANCE_TYPE.EATT_NORMAL;
    public int UserAttendanceDay = 1;
    public bool ShowAttendance;
    public Queue<CongratulationValue> CongratulationList = new Queue<CongratulationValue>();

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

    // How the last battle ended.
    public BattleEndResult BattleEndResult = new BattleEndResult();

    // What the lobby shows first when it opens.
    public LobbyUI.E_SHOW_LOBBY_UI ShowLobbyUI = LobbyUI.E_SHOW_LOBBY_UI.NONE;

    public void GoLobbySceneAndShowLobbyUI(LobbyUI.E_SHOW_LOBBY_UI showLobbyUI)
    {
        ShowLobbyUI = showLobbyUI;
        UnityEngine.Application.LoadLevel((int)SCENE_NO.SCENE_LOBBY);
    }

    // Whether count more heroes or items fit in the user's slots.
    public bool IsPermitInven(DataSheet.E_RES_TYPE resType, int templateId, int count, bool isNowInBattle = false)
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

    // The friend's hero picked to fight beside the party, null while none is picked.
    public UserHero CurrentFriendHero;
    public BATTLETYPE UserSelected_BattleType = BATTLETYPE.BATTLETYPE_STORY;
    public int UserSelected_MapId;
    public int UserSelected_PlayGuideId;

    public List<UserHero> GetUserHeroList()
    {
        return UserHeroList;
    }

    public UserHero GetUserHeroFromHeroUniqueId(long heroUniqueId)
    {
        return UserHeroList.Find(val => val.heroUniqueId == heroUniqueId);
    }

    // Items no hero wears.
    public List<UserItem> GetNotEquippedItemList()
    {
        return UserItemList.FindAll(val => val.EquippedHeroUniqueId == 0);
    }

    // Whether the user can pay for some armor at the making UI.
    public bool HasCanMakableEquipArmorItem()
    {
        foreach (DataSheet.MakingEquipItemData data in SingletonFactory<DataSheet>.Ins().GetMakingEquipItemDataDictionary().Values)
        {
            if (data.ItemEquipSlot != DataSheet.E_ITEM_EQUIP_SLOT.EQUIP_ARMOR)
            {
                continue;
            }
            if (HoldingUserData.UserToken.IsCanUseStackItem(data.PaymentResTemplateId, data.Price))
            {
                return true;
            }
        }
        return false;
    }

    // Keeps what the battle needs and loads the battle scene.
    public void FromLobbyEnterGame(bool IsPlayGuide, int mapId, BATTLETYPE battleType, bool IsRetry, int playGuideId, bool IsUseFriend, bool IsAutoBattle)
    {
        UserSelected_BattleType = battleType;
        UserSelected_MapId = mapId;
        UserSelected_PlayGuideId = IsPlayGuide ? playGuideId : 0;
        if (!IsUseFriend)
        {
            CurrentFriendHero = null;
        }
        UnityEngine.Application.LoadLevel((int)SCENE_NO.SCENE_BATTLE);
    }

    // Whether count more heroes fit; with IsShowPopup a refusal tells the user.
    public bool IsPermitHeroInven(int count, bool IsShowPopup)
    {
        bool isPermit = IsPermitInven(DataSheet.E_RES_TYPE.ERT_HERO, 0, count);
        if (!isPermit && IsShowPopup)
        {
            PopupManager.ShowPopupAlertMessage(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.HERO_INVEN_FULL), null);
        }
        return isPermit;
    }

    public UserData HoldingUserData = new UserData();
    // The heroes of the battle being played.
    public UserBattleContext CurrentUserBattleContext = new UserBattleContext();
    public UserFriends UserFriends = new UserFriends();
    public CurrentWorldBossData CurrentWorldBoss = new CurrentWorldBossData();

    // The battle speed the user chose, and whether the fastest one is open to the user.
    public TickCountHelper.E_TIMESCALER mGameSpeed = TickCountHelper.E_TIMESCALER.TSL_SPEED1;
    public bool canUse4xSpeed;
}
