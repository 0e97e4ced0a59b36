using System.Collections.Generic;
using SA.common.Datas.BattleDefine;
using UnityEngine;

/// <summary>
/// A stage of the world map: its name, stamina, lock, stars, clear reward and new mark. A click
/// on an open stage selects it and shows its enter button; the enter button starts the stage.
/// </summary>
public class WorldMapStageIcon : MMBehavior
{
    public System.Action ClickCallBack;
    public System.Action<GameObject> OnClickMapEnter;

    // The hero piece balloons the icons put up, removed when the world map closes.
    static readonly List<GameObject> sLoadedHeroObjs = new List<GameObject>();

    public static void DestroyLoadedHeroObj()
    {
        foreach (GameObject heroObj in sLoadedHeroObjs)
        {
            if (heroObj != null)
            {
                Destroy(heroObj);
            }
        }
        sLoadedHeroObjs.Clear();
    }

    void Awake()
    {
        UIEventListenerHelper.OnClickEvent(gameObject, sender => ClickCallBack.SafeInvoke(), DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL);
        NGUIExtensionHelper.FindChildAndAddClickEvent(gameObject, "Enter_btn", sender => OnClickMapEnter.SafeInvoke(gameObject), DataSheet.E_SYSTEM_SOUND.CLICK_ENTER_CHALLENGE);
    }

    public void Clear()
    {
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Selected"), false);
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Enter_btn"), false);
        Unity3dHelper.SetSafeActive(gameObject.FindChild("ClearReward"), false);
    }

    public void SetStageString(string stageName)
    {
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Stage_Label").SetText(stageName);
    }

    public void SetStageNeedStamina(int needStamina)
    {
        Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Stamina_Label").SetText(needStamina.ToString());
    }

    // A normal map shows the reward of its first clear.
    public void SetMapId(int mapId)
    {
        Unity3dHelper.FindChildAndComponentDoAction<StageClearReward>(gameObject, "ClearReward", sender =>
        {
            Unity3dHelper.SetSafeActive(sender.gameObject, MapDataHelper.GetOneTimeClearDropBox(mapId) != null);
            sender.SetMapId(mapId);
        });
    }

    public void SetLock(bool IsLock)
    {
        Unity3dHelper.SetSafeActive(gameObject.FindChild("Lock"), IsLock);
    }

    public void SetStageClearScore(BATTLETYPE battleType, int mapId = 0)
    {
        Unity3dHelper.FindChildAndComponentDoAction<StageClearScore>(gameObject, "ClearScore", sender => sender.SetBattleTypeAndMapId(battleType, mapId));
    }

    public void SetVisibleNewFlag(bool IsVisible)
    {
        Unity3dHelper.SetSafeActive(gameObject.FindChild("New"), IsVisible);
    }

    // Gold and hero piece dungeons have no clear reward of their own.
    public void SetGoldDungeon()
    {
        Unity3dHelper.SetSafeActive(gameObject.FindChild("ClearReward"), false);
    }

    public void SetHeroPieceDungeon()
    {
        Unity3dHelper.SetSafeActive(gameObject.FindChild("ClearReward"), false);
    }

    public void SetBossBackType(DataSheet.E_NORMAL_OR_BOSS bossType)
    {
        Unity3dHelper.SetSafeActive(gameObject.FindChild("BossBack"), bossType != DataSheet.E_NORMAL_OR_BOSS.NORMAL_HERO);
        Unity3dHelper.SetSafeActive(gameObject.FindChild("NormalBack"), bossType == DataSheet.E_NORMAL_OR_BOSS.NORMAL_HERO);
    }

    // A balloon over the stage telling that its drop box gives a hero piece the user can use.
    public void CreateDropBoxBallon_CanReceiveHeroPiece(int dropBoxId)
    {
        GameObject balloon = transform.AddChild("Art/UI/WorldMap/HeroPieceBalloon");
        if (balloon != null)
        {
            balloon.name = "HeroPieceBalloon " + dropBoxId;
            sLoadedHeroObjs.Add(balloon);
        }
    }

    // Selects this stage: the others of the list lose their selection and enter button.
    public void OnClickDungeonSelect()
    {
        foreach (WorldMapStageIcon icon in transform.root.GetComponentsInChildren<WorldMapStageIcon>())
        {
            bool isThis = icon == this;
            Unity3dHelper.SetSafeActive(icon.gameObject.FindChild("Selected"), isThis);
            Unity3dHelper.SetSafeActive(icon.gameObject.FindChild("Enter_btn"), isThis);
        }
    }
}
