/*
 * Fills a world-map panel's child slots named DungeonNN with stage icons for three kinds of
 * content: normal area stages, gold dungeons and hero piece dungeons. Each Set method finds a slot
 * by name and adds the icon prefab under it. It then resets the icon's transform and sets its
 * name, cost, lock state and click callback from the data sheet and the user's progress. Lock
 * state is computed once, when the icons are built, from the progress values read at that moment.
 * The caller's callbacks receive a map id, a gold dungeon enum value or a group id, depending on
 * the content.
 */
using System;
using System.Linq;
using UnityEngine;

public class WorldMapStageList : MMBehavior {
    /// <summary>
    /// Loaded from an asset bundle or resources on first read of the property, then reused while
    /// the cached object is non-null.
    /// </summary>
    private GameObject cachedWorldMapIconResource = null;
    private GameObject WorldMapIconResource {
        get {
            if (cachedWorldMapIconResource == null) {
                cachedWorldMapIconResource = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>("Art/UI/WorldMap/DungeonSet_01");
            }

            return cachedWorldMapIconResource;
        }
    }

    /// <summary>
    /// Returns without changing anything if the area is unknown. Map ids are areaNumber * 10 +
    /// slot, so area 3 fills slots 1 to 10 with maps 31 to 40. A map is locked when its id exceeds
    /// NextLastCleardMapId: with that value at 33, maps 31 to 33 are open and 34 to 40 are locked.
    /// </summary>
    public void SetAreaNumber(int areaNumber, int selectedMapId, Action<int> OnClickStage, Action<GameObject> OnClickMapEnter) {
        var area = SingletonFactory<DataSheet>.Ins().GetArea(areaNumber);
        if (area == null) {
            return;
        }

        const int stageQuntity = 10;
        {
            // Read once before the loop, so every icon's lock check below compares against this
            // single snapshot.
            var NextLastCleardMapId = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.NextLastCleardMapId;
            for (int i = 1; i < stageQuntity + 1; i++) {
                var indexString = string.Format("Dungeon{0}", Unity3dHelper.ToZeroPaddingString(i, 2));
                Unity3dHelper.FindChildAndDoAction(gameObject, indexString, (sender) => {
                    var addedWorldMapIconObj = sender.transform.AddChild("Art/UI/WorldMap/DungeonSet_01");
                    if (addedWorldMapIconObj == null) {
                        return;
                    }

                    NGUIHelper.DestroyNotRequiredPanel(addedWorldMapIconObj);
                    var tr = addedWorldMapIconObj.transform;
                    // The icon is parented to the slot and reset to zero position and unit scale,
                    // so it sits exactly on the slot whatever the prefab's own transform is.
                    tr.parent = sender.transform;
                    tr.localPosition = Vector3.zero;
                    tr.localScale = Vector3.one;

                    var icon = addedWorldMapIconObj.Component<WorldMapStageIcon>();
                    icon.OnClickMapEnter = OnClickMapEnter;
                    icon.Clear();
                    int mapId = areaNumber * stageQuntity + i;
                    var mapData = SingletonFactory<DataSheet>.Ins().GetMapData(mapId);
                    icon.SetStageString(mapData.GetMapName());
                    icon.SetStageNeedStamina(SingletonFactory<MapHelper>.Ins().GetDungeonMapNeedStamina(mapId));
                    bool IsLock = mapId > NextLastCleardMapId;
                    icon.SetMapId(mapId);
                    icon.SetLock(IsLock);
                    icon.SetStageClearScore(SA.common.Datas.BattleDefine.BATTLETYPE.NORMAL_DUNGEON, mapId);

                    // Only unlocked icons get a click handler. Locked icons get null, so clicking
                    // them never reaches OnClickStage.
                    if (IsLock == false) {
                        icon.ClickCallBack = () => {
                            if(IsLock) {
                                return;
                            }

                            if (OnClickStage != null) {
                                OnClickStage(mapId);
                            }
                        };
                    } else {
                        icon.ClickCallBack = null;
                    }

                    // Highlights the stage the caller asked to preselect, for example the one
                    // passed through a map id from outside the window.
                    if (mapId == selectedMapId) {
                        icon.OnClickDungeonSelect();
                    }

                    // The new flag shows only on the next stage to clear, and only while that id
                    // differs from the last cleared map id. For example, next 34 and last 33 flags
                    // map 34.
                    icon.SetVisibleNewFlag(mapId == SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.NextLastCleardMapId && mapId != SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.LastClearedMapId);
                });
            }
        }
    }

    /// <summary>
    /// Each gold dungeon enum value picks its slot by its own integer value, so value 2 fills
    /// Dungeon02. Unlike normal stages, every icon gets a click callback, and that callback checks
    /// the lock when clicked.
    /// </summary>
    public void SetGoldDungeonUI(Action<DataSheet.E_GOLD_DUNGEON> OnClickCallBack, int selectedMapId, Action<GameObject> OnClickMapEnter) {
        foreach (var eid in (DataSheet.E_GOLD_DUNGEON[])Enum.GetValues(typeof(DataSheet.E_GOLD_DUNGEON))) {
            int number = (int)eid;
            string indexString = string.Format("Dungeon{0}", Unity3dHelper.ToZeroPaddingString(number, 2));
            Unity3dHelper.FindChildAndDoAction(gameObject, indexString, (sender) => {
                var addedWorldMapIconObj = sender.transform.AddChild("Art/UI/WorldMap/DungeonSet_01");
                if (addedWorldMapIconObj == null) {
                    return;
                }

                NGUIHelper.DestroyNotRequiredPanel(addedWorldMapIconObj);
                var tr = addedWorldMapIconObj.transform;
                tr.parent = sender.transform;
                tr.localPosition = Vector3.zero;
                tr.localScale = Vector3.one;

                // Captured by the click callback below and passed to OnClickCallBack, so each icon
                // reports its own dungeon type.
                var selectedGoldDungeon = eid;
                var icon = addedWorldMapIconObj.Component<WorldMapStageIcon>();
                icon.SetGoldDungeon();
                icon.OnClickMapEnter = OnClickMapEnter;
                icon.Clear();
                icon.SetStageString(GetGoldDungeonName(selectedGoldDungeon));
                icon.SetStageNeedStamina(SingletonFactory<MapHelper>.Ins().GetGoldDungeonNeedStamina(selectedGoldDungeon));
                icon.SetBossBackType(DataSheet.E_NORMAL_OR_BOSS.NORMAL_HERO);
                icon.SetVisibleNewFlag(false);
                // Locked when the enum's integer exceeds the user's next playable gold dungeon
                // type. With that value at 2, types 1 and 2 are open.
                var IsLock = number > SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.NextPlayFromClearedLastGoldDungeonType;
                icon.SetLock(IsLock);
                icon.SetStageClearScore(SA.common.Datas.BattleDefine.BATTLETYPE.GOLD_DUNGEON);
                icon.ClickCallBack = () => {
                    if (IsLock) {
                        return;
                    }
                    if (OnClickCallBack != null) {
                        OnClickCallBack(selectedGoldDungeon);
                    }
                };

                // Here selectedMapId is compared with the enum's integer, and a value of 0 or less
                // selects no icon.
                if (selectedMapId > 0 && number == selectedMapId) {
                    icon.OnClickDungeonSelect();
                }
            });
        }
    }

    /// <summary>
    /// Scans the gold dungeon table for the first row of the requested type. If none matches, it
    /// returns "?-" plus the enum's integer, for example "?-3".
    /// </summary>
    private string GetGoldDungeonName(DataSheet.E_GOLD_DUNGEON goldDungeon) {
        foreach(var goldDungeonPair in SingletonFactory<DataSheet>.Ins().GetGoldDungeonDictionary()) {
            if(goldDungeonPair.Value.GoldDungeonType == goldDungeon) {
                return goldDungeonPair.Value.GoldDunName;
            }
        }
        return string.Format("?-{0}", (int)goldDungeon);
    }

    /// <summary>
    /// Shows the page of ten group ids that holds the selected one: 23 shows 21 to 30, while 20
    /// shows 11 to 20.
    /// </summary>
    public void SetHeroPieceDungeonUI(Action<int> OnClickCallBack, int selectedHeroPieceGroupId, Action<GameObject> OnClickMapEnter) {
        const int stagePerPage = 10;
        // Integer division truncates toward zero, so a selected id of 0 gives (0 - 1) / 10 = 0 and
        // still shows groups 1 to 10.
        int tensIndex = (selectedHeroPieceGroupId - 1) / stagePerPage;
        int startGroupId = tensIndex * stagePerPage;
        for (int i = 1; i < stagePerPage + 1; ++i) {
            int groupId = startGroupId + i;
            string indexString = string.Format("Dungeon{0}", Unity3dHelper.ToZeroPaddingString(i, 2));
            Unity3dHelper.FindChildAndDoAction(gameObject, indexString, (sender) => {
                var addedWorldMapIconObj = sender.transform.AddChild("Art/UI/WorldMap/DungeonSet_01");
                if (addedWorldMapIconObj == null) {
                    return;
                }

                NGUIHelper.DestroyNotRequiredPanel(addedWorldMapIconObj);
                var tr = addedWorldMapIconObj.transform;
                tr.parent = sender.transform;
                tr.localPosition = Vector3.zero;
                tr.localScale = Vector3.one;

                var icon = addedWorldMapIconObj.Component<WorldMapStageIcon>();
                icon.SetHeroPieceDungeon();
                icon.OnClickMapEnter = OnClickMapEnter;
                icon.Clear();
                icon.SetStageString(GetHeroPieceDungeonName(groupId));
                // The hero piece cost is a ticket count, shown through the same stamina field used
                // by the other stage kinds.
                icon.SetStageNeedStamina(SingletonFactory<MapHelper>.Ins().GetHeroPieceDungeonNeedTicket(groupId));
                icon.SetBossBackType(DataSheet.E_NORMAL_OR_BOSS.NORMAL_HERO);
                icon.SetVisibleNewFlag(false);
                // Locked when the table has no dungeon for the group, or when the group lies
                // beyond the user's next playable group. A group id past the end of the table is
                // therefore locked even if progress would allow it.
                var IsLock = (SingletonFactory<MapHelper>.Ins().HasHeroPieceDungeonGroupId(groupId) == false ||
                    groupId > SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.NextPlayFromClearedLastHeroPieceDungeonGroupId);
                icon.SetLock(IsLock);
                icon.SetStageClearScore(SA.common.Datas.BattleDefine.BATTLETYPE.HERO_PIECE_DUNGEON);

                // The drop box balloon appears only on unlocked icons, and only when the group's
                // drop box can yield a hero piece.
                if (IsLock == false) {
                    var dropBoxId = 0;
                    if(HasRewardHeroPieceInHeroPieceDungeonGroupId(groupId, out dropBoxId) == true) {
                        icon.CreateDropBoxBallon_CanReceiveHeroPiece(dropBoxId);
                    }
                }

                // On a locked icon, an alert appears only when the group has no dungeon at all. An
                // icon locked by progress ignores the click silently.
                icon.ClickCallBack = () => {
                    if (IsLock) {
                        if(SingletonFactory<MapHelper>.Ins().HasHeroPieceDungeonGroupId(groupId) == false) {
                            PopupManager.ShowPopupAlertMessage(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.NOT_OPEN_HERO_PIECE_DUNGEON));
                        }
                        return;
                    }

                    if (OnClickCallBack != null) {
                        OnClickCallBack(groupId);
                    }
                };

                if (groupId == selectedHeroPieceGroupId) {
                    icon.OnClickDungeonSelect();
                }
            });
        }
    }

    /// <summary>
    /// The loop returns on its first match, so the result is the name of the first row in the
    /// group, or an empty string when the group has none.
    /// </summary>
    private string GetHeroPieceDungeonName(int groupId) {
        foreach(var dungeonPair in SingletonFactory<DataSheet>.Ins().GetHeroPieceDungeonDictionary().Where(val => val.Value.HeroPieceDungeonGroupId == groupId)) {
            return dungeonPair.Value.HeroPieceDunName;
        }
        return string.Empty;
    }
    
    /// <summary>
    /// For each dungeon row in the group, checks whether its DropBoxId1 contains the stack item of
    /// any hero in the making-hero table. It stops at the first hit and returns that drop box id
    /// with true; otherwise it returns 0 and false. Only DropBoxId1 is checked, not any other drop
    /// box of the row.
    /// </summary>
    private bool HasRewardHeroPieceInHeroPieceDungeonGroupId(int groupId, out int retDropBoxId) {
        foreach(var dungeonPair in SingletonFactory<DataSheet>.Ins().GetHeroPieceDungeonDictionary().Where(val => val.Value.HeroPieceDungeonGroupId == groupId)) {
            var dropBoxId = dungeonPair.Value.DropBoxId1;
            foreach(var heroData in SingletonFactory<DataSheet>.Ins().GetMakingHeroDataDictionary()) {
                if(SingletonFactory<MapHelper>.Ins().IsDropBoxContainResType(dropBoxId, DataSheet.E_RES_TYPE.ERT_STACKITEM, heroData.Value.StackItemId)) {
                    retDropBoxId = dropBoxId;
                    return true;
                }
            }
        }
        retDropBoxId = 0;
        return false;
    }
}
