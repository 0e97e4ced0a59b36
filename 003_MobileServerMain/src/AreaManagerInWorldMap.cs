using System.Collections.Generic;
using SA.common.Datas.BattleDefine;
using UnityEngine;

/// <summary>
/// The world map's area view: a button per area of the sheet, and a button per battle content
/// (gold and hero piece dungeons, equipment dungeon, PvP, tower, world boss).
/// </summary>
public class AreaManagerInWorldMap : MMBehavior
{
    public System.Action<BATTLETYPE> OnClickBattleTypeButton;

    void Awake()
    {
        // The gold dungeon's button shows its lock while the gold dungeon is closed.
        Unity3dHelper.FindChildAndDoAction(gameObject, "GoldDungeon_btn", sender =>
        {
            GoldDungeonEnterButton button = Unity3dHelper.Component<GoldDungeonEnterButton>(sender);
            button.ClickGoldDungeon = () => OnClickBattleTypeButton.SafeInvoke(BATTLETYPE.GOLD_DUNGEON);
            button.SetLock(!BattleTypeHelperHandler.GetBattleTypeHelper(BATTLETYPE.GOLD_DUNGEON).UserCanPlayBattleContent(false));
        });
        AddBattleTypeButton("HeroPieceDungeon_btn", BATTLETYPE.HERO_PIECE_DUNGEON);
        AddBattleTypeButton("Equip_btn", BATTLETYPE.EQUIP);
        AddBattleTypeButton("PVP_btn", BATTLETYPE.PVP);
        AddBattleTypeButton("Tower_btn", BATTLETYPE.TOWER);
        AddBattleTypeButton("WorldBoss_btn", BATTLETYPE.WORLDBOSS);
    }

    void AddBattleTypeButton(string findName, BATTLETYPE battleType)
    {
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, findName, sender => OnClickBattleTypeButton.SafeInvoke(battleType), DataSheet.E_SYSTEM_SOUND.CLICK_ENTER_CHALLENGE);
    }

    // Lays out the area buttons, locked past the area of the next map to play; a click hands
    // the area number on.
    public void SetClearAreaCallbackAndCreateMapAreas(System.Action<int> clickAreaCallback)
    {
        GameObject grid = gameObject.FindChild("AreaGrid");
        if (grid == null)
        {
            return;
        }
        grid.RemoveAllChild();
        int nextPlayArea = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.GetAreaNumberFromNextLastClearMapId();
        List<int> areaNumbers = SingletonFactory<DataSheet>.Ins().GetAreaDictionary().ToKeyList();
        areaNumbers.Sort();
        foreach (int areaNumber in areaNumbers)
        {
            GameObject areaButton = grid.transform.AddChild("Art/UI/WorldMap/AreaButton");
            if (areaButton == null)
            {
                continue;
            }
            int clickedArea = areaNumber;
            areaButton.name = string.Format("Area{0}", Unity3dHelper.ToZeroPaddingString(areaNumber, 2));
            Unity3dHelper.FindChildAndComponent<UILabel>(areaButton, "Area_Label").SetText(SingletonFactory<DataSheet>.Ins().GetArea(areaNumber).AreaDispName);
            Unity3dHelper.SetSafeActive(areaButton.FindChild("Lock"), areaNumber > nextPlayArea);
            UIEventListenerHelper.OnClickEvent(areaButton, sender => clickAreaCallback.SafeInvoke(clickedArea), DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
        }
    }
}
