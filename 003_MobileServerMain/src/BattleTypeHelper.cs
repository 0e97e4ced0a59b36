using System.Collections.Generic;
using SA.common.Datas.BattleDefine;

/// <summary>
/// The rules of a battle type: the map whose clear opens it, and whether its stages show the
/// user's clear stars.
/// </summary>
public class BattleTypeHelper
{
    private readonly BATTLETYPE mBattleType;

    public BattleTypeHelper(BATTLETYPE battleType)
    {
        mBattleType = battleType;
    }

    // The map to clear first; 0 for the types open from the start.
    int GetUnlockMapId()
    {
        DataSheet._Tree_SystemConfig._Tree_PlayerLimit limit = SingletonFactory<DataSheet>.Ins().SystemConfig.PlayerLimit;
        switch (mBattleType)
        {
            case BATTLETYPE.EQUIP: return limit.UnlockEquipDungeonEnterMapId;
            case BATTLETYPE.PVP: return limit.UnlockPvpEnterMapId;
            case BATTLETYPE.TOWER: return limit.UnlockTowerEnterMapId;
            case BATTLETYPE.WORLDBOSS: return limit.UnlockWorldBossEnterMapId;
            case BATTLETYPE.HERO_PIECE_DUNGEON: return limit.UnlockHeroPieceDungeonEnterMapId;
            case BATTLETYPE.GOLD_DUNGEON: return SingletonFactory<DataSheet>.Ins().SystemConfig.WorldMap.OpenGoldDungeonMapId;
        }
        return 0;
    }

    // With IsShowPopup a closed type tells which map opens it.
    public bool UserCanPlayBattleContent(bool IsShowPopup)
    {
        int unlockMapId = GetUnlockMapId();
        if (SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.LastClearedMapId >= unlockMapId)
        {
            return true;
        }
        if (IsShowPopup)
        {
            DataSheet.MapData mapData = SingletonFactory<DataSheet>.Ins().GetMapData(unlockMapId);
            string mapName = mapData == null ? unlockMapId.ToString() : mapData.GetMapName();
            PopupManager.ShowPopupAlertMessage(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CANNOT_USE_THIS_NEED_CLEAR_MAP).SetParams(mapName));
        }
        return false;
    }

    // The stars the user cleared the map with, as the server sent them.
    public int GetStageClearScore(int mapId)
    {
        return SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.GetClearMapScore(mBattleType, mapId);
    }

    public bool GetUseStageClearScore()
    {
        return mBattleType == BATTLETYPE.NORMAL_DUNGEON;
    }
}

public static class BattleTypeHelperHandler
{
    static readonly Dictionary<BATTLETYPE, BattleTypeHelper> sHelpers = new Dictionary<BATTLETYPE, BattleTypeHelper>();

    public static BattleTypeHelper GetBattleTypeHelper(BATTLETYPE battleType)
    {
        BattleTypeHelper helper;
        if (!sHelpers.TryGetValue(battleType, out helper))
        {
            helper = new BattleTypeHelper(battleType);
            sHelpers[battleType] = helper;
        }
        return helper;
    }
}
