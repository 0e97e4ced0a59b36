/*
 * Turns a click into a gold-dungeon entry request. Awake wires ClickEvent with a click sound and
 * finds the Lock child, which SetLock shows or hides.
 */
using SA.common.Datas.BattleDefine;
using UnityEngine;

public class GoldDungeonEnterButton : MMBehavior
{
    private GameObject mLockGameObj;
    public System.Action ClickGoldDungeon;

    private void Awake()
    {
        mLockGameObj = Unity3dHelper.FindChild(gameObject, "Lock");
        UIEventListenerHelper.OnClickEvent(gameObject, ClickEvent, DataSheet.E_SYSTEM_SOUND.CLICK_ENTER_CHALLENGE);
    }

    public void SetLock(bool IsLock)
    {
        Unity3dHelper.SetSafeActive(mLockGameObj, IsLock);
    }

    private void ClickEvent(GameObject sender)
    {
        BattleTypeHelper battleTypeHelper = BattleTypeHelperHandler.GetBattleTypeHelper(BATTLETYPE.LDUNGEON);
        // If the LDUNGEON helper refuses, the click ends here and no ClickGoldDungeon subscriber
        // is called.
        if(battleTypeHelper.UserCanPlayBattleContent(true) == false)
        {
            return;
        }

        if(ClickGoldDungeon != null)
        {
            ClickGoldDungeon();
        }
    }
}
