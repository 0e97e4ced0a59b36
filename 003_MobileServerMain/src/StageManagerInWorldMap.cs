using SA.common.Datas.BattleDefine;
using UnityEngine;

/// <summary>
/// The world map's stage view: the stages of an area, the gold dungeons or the hero piece
/// dungeons. A click on an open stage selects it; its enter button starts its battle.
/// </summary>
public class StageManagerInWorldMap : MMBehavior
{
    private WorldMapStageList mStageList;
    private BATTLETYPE mBattleType = BATTLETYPE.NORMAL_DUNGEON;
    private int mAreaId;
    private int mSelectedId;
    private int mHeroPieceGroupId = 1;

    void Awake()
    {
        mStageList = Unity3dHelper.FindChildAndComponent<WorldMapStageList>(gameObject, "StageList");
    }

    public void SetSelectedMapIdFromUser(int mapId)
    {
        mSelectedId = mapId;
    }

    public void SetAreaId(int areaId)
    {
        mBattleType = BATTLETYPE.NORMAL_DUNGEON;
        mAreaId = areaId;
        ClearStages();
        mStageList.SetAreaNumber(areaId, mSelectedId, mapId => { mSelectedId = mapId; SetAreaId(mAreaId); }, EnterSelectedStage);
    }

    public void SetHeroPieceDungeon(int groupId)
    {
        mHeroPieceGroupId = groupId;
        OnClickHeroPieceDungeonEnterBtn();
    }

    public void OnClickGoldEnterBtn()
    {
        mBattleType = BATTLETYPE.GOLD_DUNGEON;
        ClearStages();
        mStageList.SetGoldDungeonUI(goldDungeon => { mSelectedId = (int)goldDungeon; OnClickGoldEnterBtn(); }, mSelectedId, EnterSelectedStage);
    }

    public void OnClickHeroPieceDungeonEnterBtn()
    {
        mBattleType = BATTLETYPE.HERO_PIECE_DUNGEON;
        ClearStages();
        mStageList.SetHeroPieceDungeonUI(groupId => { mHeroPieceGroupId = groupId; OnClickHeroPieceDungeonEnterBtn(); }, mHeroPieceGroupId, EnterSelectedStage);
    }

    // The stage list adds a new icon under each stage slot; the old ones go first.
    void ClearStages()
    {
        foreach (WorldMapStageIcon icon in mStageList.GetComponentsInChildren<WorldMapStageIcon>(true))
        {
            icon.transform.parent = null;
            Destroy(icon.gameObject);
        }
    }

    // A gold dungeon's kind and a hero piece dungeon's group enter one of their dungeons, drawn at
    // random.
    void EnterSelectedStage(GameObject stageIcon)
    {
        int battleId = mSelectedId;
        if (mBattleType == BATTLETYPE.GOLD_DUNGEON)
        {
            battleId = GoldDungeonDataHelper.GetRandGoldDungeon((DataSheet.E_GOLD_DUNGEON)mSelectedId);
        }
        else if (mBattleType == BATTLETYPE.HERO_PIECE_DUNGEON)
        {
            battleId = HeroPieceDungeonDataHelper.GetRandHeroPieceDungeon(mHeroPieceGroupId);
        }
        SingletonFactory<PersistantFromLobby>.Ins().FromLobbyEnterGame(false, battleId, mBattleType, false, 0, false, false);
    }
}
