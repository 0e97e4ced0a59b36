/*
 * Drives one floor entry in a tower list. It registers every floor in a shared static list so the
 * closest or nth floor can be found and only one is shown as selected. Awake caches child objects
 * by name and subscribes to user-data packets. After that, SetTowerId or an incoming packet
 * rebuilds the floor. The rebuild derives a state from the tower data sheet and the holding user's
 * progress, then shows the matching state object, lock, label, separator and reward. It also adds
 * up to five friend thumbnails. A click passes this floor to ClickCallBack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static DataSheet;
using System;

public class TowerFloor : MMBehavior
{
	/// <summary>
	/// ETS_CAN_JUMP has no state object registered in Awake; SetCurrentState shows it as open with
	/// the lock still visible.
	/// </summary>
	enum E_TOWER_STATE{
		ETS_DISABLE = 0,	
		ETS_OPEN,	//플레이 도전 가능
		ETS_CAN_JUMP,	//점프 가능
		ETS_LOCK, //플레이 도전 불가능
	}

	GameObject selectedGameObj;
    GameObject fiveFloorSeperatorGameObj;
    UILabel floorLabel;
    TowerRewardList rewardList;

    GameObject lockBreakEffectGo;
	GameObject lockObj;
	Dictionary<E_TOWER_STATE,GameObject> mTowerState_GameObjectDict = new Dictionary<E_TOWER_STATE, GameObject>();
	
	public Action<TowerFloor> ClickCallBack;
	
    private int mTowerId;
	public int TowerId { get { return mTowerId; } }


    private UIGrid friendGrid;

    /// <summary>
    /// Holds every floor from Awake until OnDestroy. Destroyed floors can remain as null entries,
    /// which the static lookups skip.
    /// </summary>
    public static List<TowerFloor> TowerFloorList = new List<TowerFloor>();
    /// <summary>
    /// prevDist becomes the running minimum first, so `dist &gt; prevDist` is false whenever dist
    /// is at or below the previous best. On equal distances the later floor in the list wins.
    /// Returns null if the list has no live floors.
    /// </summary>
    public static TowerFloor GetClosestTowerId(Vector3 worldPos)
    {
        TowerFloor closestTowerFloor = null;
        float prevDist = float.MaxValue;
        foreach (var towerFloor in TowerFloorList)
        {
            if(towerFloor == null)
                continue;
            var floorPos = towerFloor.transform.position;
            var dist = Vector3.Distance(floorPos, worldPos);
            prevDist = dist > prevDist ? prevDist : dist;
            closestTowerFloor = dist > prevDist ? closestTowerFloor : towerFloor;

        }

        return closestTowerFloor;
    }

    /// <summary>
    /// idx is 1-based: GetTowerFloor(1) reads list entry 0.
    /// </summary>
    public static TowerFloor GetTowerFloor(int idx) { return ExtensionHelper.GetValue(TowerFloorList, idx - 1); }

	void Awake()
    {
        
        TowerFloorList.AddListVal(this);
        FindGameObject_AddTowerState(E_TOWER_STATE.ETS_DISABLE, "floor_disabled");
        FindGameObject_AddTowerState(E_TOWER_STATE.ETS_OPEN, "floor_opened");
        FindGameObject_AddTowerState(E_TOWER_STATE.ETS_LOCK, "floor_locked");

		rewardList = Unity3dHelper.FindChildAndComponent<TowerRewardList>(gameObject, "reward");
		lockBreakEffectGo = Unity3dHelper.FindChild(gameObject, "LockBreakEffect");
		//일단 씬에서 안보이도록 하고 처리.
		Unity3dHelperEx.SetEffectGameObjectVisible(lockBreakEffectGo, false);
		lockObj = Unity3dHelper.FindChild(gameObject, "lock");
        selectedGameObj = Unity3dHelper.FindChild(gameObject, "floor_selected");
        fiveFloorSeperatorGameObj = Unity3dHelper.FindChild(gameObject, "seperator_for_FiveFloor");
        floorLabel = Unity3dHelper.FindChildAndComponent<UILabel>(gameObject, "Label_floor");
        friendGrid = Unity3dHelper.FindChildAndComponent<UIGrid>(gameObject, "friend_Grid");

        UIEventListenerHelper.OnClickEvent(gameObject, ClickEvent);

        var observer = Unity3dHelper.Component<ObserverManagerBehavior>(gameObject);
        observer.AddObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_USERDATA_PACKET, OnEventFromObserver);

	}

	void OnEventFromObserver(E_OBSERVER_EVENT eventType, ObserverEventData data)
	{
		switch (eventType)
		{
		case E_OBSERVER_EVENT.EOE_RECEIVE_USERDATA_PACKET:
			//RecvUserData로 이벤트 한번 더 날라옴.
			RefreshTowerFloor();
			break;
		}	
	}

	/// <summary>
	/// Runs the collider setup once, at the end of the first frame, after Awake and the first
	/// rendering.
	/// </summary>
	IEnumerator Start()
	{
		yield return new WaitForEndOfFrame();
		AddTouchColliderAndResize(gameObject);

	}

    void OnDestroy()
    {
        TowerFloorList.Remove(this);
    }

	void FindGameObject_AddTowerState(E_TOWER_STATE state, string findName)
	{
		Unity3dHelper.FindChildAndDoAction(
			            gameObject, findName, 
						(sender)=>
						{
							mTowerState_GameObjectDict.AddVal(state, sender);
						});
	}

	/// <summary>
	/// Checks in order: no sheet data gives DISABLE, then compares against the user's progress. For
	/// example, with NextPlayTowerFloor 10 and UserClearedMaxTowerId 15, floor 8 is OPEN, 12 is
	/// CAN_JUMP and 16 is LOCK.
	/// </summary>
	E_TOWER_STATE CurrentState
	{
		get{
			E_TOWER_STATE state = E_TOWER_STATE.ETS_OPEN;
			if(SingletonFactory<DataSheet>.Ins().GetTowerData(mTowerId) == null)
			{
				//도전불가
				state = E_TOWER_STATE.ETS_DISABLE;
			}
			else if(mTowerId > SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.NextPlayTowerFloor)
			{
                if(mTowerId > SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserClearedMaxTowerId)
                {
					state = E_TOWER_STATE.ETS_LOCK;
                }
                else
                {
					state = E_TOWER_STATE.ETS_CAN_JUMP;
                }
			}

			return state;
		}
	}

	void CheckAndCurrentState()
	{
		var state = CurrentState;
		SetCurrentState(state);
		Unity3dHelper.SetVisible(floorLabel, state == E_TOWER_STATE.ETS_OPEN);
	}

	public void SetVisibleLockBreakEffect()
	{
		if(lockBreakEffectGo == null)
		{
			return;
		}

		Unity3dHelperEx.SetEffectGameObjectVisible(lockBreakEffectGo, true);
		//켜질때, UnlockFloor 사운드.
		Action.Instance<BattleSoundAction>().PlaySystemSound(E_SYSTEM_SOUND.TOWER_LOCK_BREAK_SOUND);
	}

	public void SetHideLockBreakEffect()
	{
		if(lockBreakEffectGo == null)
		{
			return;
		}

		Unity3dHelperEx.SetEffectGameObjectVisible(lockBreakEffectGo, false);
	}

    /// <summary>
    /// mTowerId starts at 0, so a first call with 0 returns without renaming or refreshing.
    /// </summary>
    public void SetTowerId(int towerId)
    {
        //레퍼런싱 최적화
        if (mTowerId == towerId)
            return;

        // Zero-padded names such as "Floor 007" keep the hierarchy ordered by floor.
        gameObject.name = string.Format("Floor {0}", Unity3dHelper.ToZeroPaddingString(towerId,3));
	
        mTowerId = towerId;
        RefreshTowerFloor();
        SetFriendList(towerId);
    }

	private void RefreshTowerFloor()
	{
		CheckAndCurrentState();
		NGUIExtensionHelper.SetTextUseLabelDisplay(floorLabel, mTowerId.ToString() );

        // The separator shows on every multiple of the configured step; with a step of 5, floors
        // 5, 10 and 15 show it.
        Unity3dHelper.SetSafeActive(fiveFloorSeperatorGameObj, mTowerId %TowerConfig.Ins.ShowTowerSeperatorFloor == 0);

		TowerData towerData = SingletonFactory<DataSheet>.Ins().GetTowerData(mTowerId);
		if(towerData == null)
		{
			return;
		}
		int boxTemplateId = towerData.RepeatClearDropBox;
		// A floor above the user's highest clear uses the first-clear drop box; others use the
		// repeat box.
		if(SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserClearedMaxTowerId < mTowerId)
		{
			//최초 클리어시
			boxTemplateId = towerData.FirstClearDropBox;
		}

		E_RES_TYPE towerReciveableType = default(E_RES_TYPE); 
		int towerReciveableRewardTemplateID = 0; int towerReciveableNum = 0;
		TowerDataHelper.GetCanReciveRewardData(towerData
											   , out towerReciveableType
		                                       , out towerReciveableRewardTemplateID , out towerReciveableNum);
		

        SetReward(towerReciveableType, towerReciveableRewardTemplateID);
	}
    

    /// <summary>
    /// Walks the best friends who last cleared this floor and adds at most five thumbnails. A null
    /// child is skipped without counting toward the limit. Each counted one sits 5 units further in
    /// z: 0.5, 5.5, 10.5 and so on.
    /// </summary>
    private void SetFriendList(int towerId)
    {
        if (friendGrid == null)
            return;

        var selectFloorTrans = friendGrid.transform;
        var lastClearedFriendList = SingletonFactory<PersistantFromLobby>.Ins().UserFriends.GetBestFriendsClearedLastTowerId(towerId);
        var maxFriendsDisp = 5;
        var dispedFriendCount = 0;
        foreach (var lastClearedFriend in lastClearedFriendList)
        {
            var friendThumbnailChild = Unity3dHelperEx.AddChild(selectFloorTrans, "Art/UI/TowerUI/friend_for_towerFloor");
            if(friendThumbnailChild == null)
                continue;
            friendThumbnailChild.transform.localPosition = Unity3dHelper.SetZ(friendThumbnailChild.transform.localPosition, 5 * dispedFriendCount + 0.5f);

            // The thumbnail comes from the friend's icon URL when MiTalk is enabled; otherwise it
            // comes from their leader hero template.
            if (SingletonFactory<DataSheet>.Ins().SystemConfig.MiTalk.Enabled)
            {
                Unity3dHelper.Component<SnsFriendBalloonThumbnailInTowerUI>(friendThumbnailChild).SetThumbnailWithUrl(lastClearedFriend.friendIconUrl);
            }
            else
            {
                Unity3dHelper.Component<SnsFriendBalloonThumbnailInTowerUI>(friendThumbnailChild).SetThumbnailWithHeroTemplate(lastClearedFriend.leaderHeroTemplateId);
            }

            ++dispedFriendCount;

            if (dispedFriendCount >= maxFriendsDisp)
                break;
        }
    }

    /// <summary>
    /// Activates selectedGameObj on this floor and deactivates it on every other floor in
    /// TowerFloorList.
    /// </summary>
    public void SetSelected(bool IsSelcted)
    {
        foreach(var tower in TowerFloorList)
            Unity3dHelper.SetSafeActive(tower.selectedGameObj, tower == this);
    }

    private void SetReward(DataSheet.E_RES_TYPE rewardType, int templateId)
    {
        if (rewardList == null)
            return;

		rewardList.SetReward(rewardType, templateId);
        // The reward is filled in for every state but shown only on open floors; CAN_JUMP floors
        // keep it hidden.
        Unity3dHelper.SetVisible(rewardList, CurrentState == E_TOWER_STATE.ETS_OPEN); 
    }

    private void SetCurrentState(E_TOWER_STATE towerState)
    {
        // 필요에 의해서 D~Ops State 생성하지만, Jump의 경우 OPen으로 출력.
		var displayState = towerState;
		if(displayState == E_TOWER_STATE.ETS_CAN_JUMP)
		{
			displayState = E_TOWER_STATE.ETS_OPEN;
		}

		foreach(var towerUIStateKV in mTowerState_GameObjectDict)
		{
			var towerStateGo = towerUIStateKV.Value;
			if(towerStateGo == null)
				continue;

			towerStateGo.SetActive(towerUIStateKV.Key == displayState);

		}

		// The lock object uses the raw state, so it stays on for jumpable floors even though their
		// display state is open.
		Unity3dHelper.SetSafeActive(lockObj, towerState == E_TOWER_STATE.ETS_LOCK || towerState == E_TOWER_STATE.ETS_CAN_JUMP);
    }

    /// <summary>
    /// Reads the state back from whichever registered state object is active first, falling back to
    /// DISABLE when none is active.
    /// </summary>
    private E_TOWER_STATE GetTowerState()
    {
		foreach(var towerUIStateKV in mTowerState_GameObjectDict)
		{
			var towerStateGo = towerUIStateKV.Value;
			if(towerStateGo == null)
				continue;

			if(towerStateGo.activeSelf == true)
			{
				return towerUIStateKV.Key;
			}

		}

		return E_TOWER_STATE.ETS_DISABLE;
    }

    private void ClickEvent(GameObject sender)
    {
		if(ClickCallBack != null)
		{
			ClickCallBack(this);
		}
    }
}
