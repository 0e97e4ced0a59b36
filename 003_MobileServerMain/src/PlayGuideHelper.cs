/*
 * Drives tutorial guidance that points an arrow at registered NGUI buttons, one step after
 * another. Screens register buttons by E_INDICATE_UI key, and StartIndicateButtons queues the data
 * sheet entries for an id. Each step takes over the button's click and press handlers, narrows
 * every UICamera under the button's root to the ModalButton layer and spawns the arrow. A click,
 * or a failed arrow load, restores the masks and handlers one frame later, and FinishIndicateUI
 * then fires the stored callback, which moves the queue on. The back key stays blocked until the
 * queue is empty. Separate helpers start a play-guide battle and set touch state from play-guide
 * data.
 */
using SA.common.Datas.BattleDefine;
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using static DataSheet;

public class PlayGuideHelper : UnitySingletonPersistent<PlayGuideHelper> 
{
    /// <summary>
    /// IndicateButton checks both that the key exists and that the stored object is not null, since
    /// a key can be present with a null or destroyed object.
    /// </summary>
    private Dictionary<E_INDICATE_UI, GameObject> mButtonPlayGuideMap = new Dictionary<E_INDICATE_UI, GameObject>();
    /// <summary>
    /// Pending finish callbacks, one per indicated UI. StealUIEvent fills this map and
    /// FinishIndicateUI empties it, and FinishIndicateUI can also be called from outside for UIs
    /// whose finish is deferred.
    /// </summary>
    private Dictionary<E_INDICATE_UI, System.Action> mIndicateButtonFinishCallbackMap = new Dictionary<E_INDICATE_UI, System.Action>();

    private GameObject arrowObject;

    private TutorialCameraFilter tutorialCameraFilter;
    /// <summary>
    /// The original eventReceiverMask of each UICamera changed by SetCameraEventMaskModal, so
    /// SetBeforeSavedCameraEventMask can put it back; an entry is removed once it has been
    /// restored.
    /// </summary>
    private Dictionary<UICamera, int> mTempSaveCameraEventMaskMap = new Dictionary<UICamera, int>();

    public void AddButtonForPlayGuideMap(E_INDICATE_UI buttonEnum, GameObject buttonGameObject)
    {
        mButtonPlayGuideMap.AddVal(buttonEnum, buttonGameObject);
    }

    public bool IsAlreadyAddIndicateGameObject(E_INDICATE_UI indicateUI)
    {
		return mButtonPlayGuideMap.GetVal(indicateUI) != null;
	}

    public bool IsActiveIndicateGameObject(E_INDICATE_UI indicateUI)
    {
		GameObject indicateGameobj = mButtonPlayGuideMap.GetVal(indicateUI);
		if (indicateGameobj == null) {
			return false;
		}

		// Uses activeSelf, so an object whose own flag is on counts as active even while a parent
		// is hidden.
		return indicateGameobj.activeSelf;
    }

    public GameObject GetIndicateGameObj(E_INDICATE_UI indicateUI)
    {
		return mButtonPlayGuideMap.GetVal(indicateUI);
    }

    public void Clear()
    {
        // Clears only the button registrations; pending callbacks, saved camera masks and any
        // arrow are left as they are.
        mButtonPlayGuideMap.Clear();
    }

    public void RemoveIndicateButton(E_INDICATE_UI indicateUI)
    {
        mButtonPlayGuideMap.Remove(indicateUI);
    }

    /// <summary>
    /// Tears down the current guidance visuals: the arrow instance, the camera filter's GameObject,
    /// and the UIPanel component on the filter's target. The target GameObject itself is kept.
    /// </summary>
    private void DestroyArrow()
    {
        if (arrowObject != null) {
            MonoBehaviour.Destroy(arrowObject);
            arrowObject = null;
        }

        if (tutorialCameraFilter != null) {
			if (tutorialCameraFilter.TargetGameObject != null) {
				UIPanel uiPanel = tutorialCameraFilter.TargetGameObject.GetComponent<UIPanel>();
				if (uiPanel != null) {
					MonoBehaviour.Destroy(uiPanel);
				}
			}

            MonoBehaviour.Destroy(tutorialCameraFilter.gameObject);
            tutorialCameraFilter = null;
        }
    }

    public void StartIndicateButtons(int indicateId, System.Action finishCallBack)
    {
        List<TutorialIndicateId> tutorialIndicateList = SingletonFactory<DataSheet>.Ins().GetTutorialIndicateId(indicateId);
        // An id with no entries finishes at once, so a caller can pass an id that has no tutorial
        // data.
        if (tutorialIndicateList == null || tutorialIndicateList.Empty()) {
            finishCallBack.SafeInvoke();
            return;
        }

        // The queue is shared by the step callbacks and consumed as they run; for example, three
        // entries give three chained IndicateButton calls, each started from the previous one's
        // completion.
        Queue<TutorialIndicateId> queue = new Queue<TutorialIndicateId>();
        foreach (TutorialIndicateId one in tutorialIndicateList) {
            queue.EnqueueVal(one);
        }

        GoNextIndicateButton(queue, finishCallBack);
    }

    private void GoNextIndicateButton(Queue<TutorialIndicateId> queue, System.Action finishCallback)
    {
        // End of the sequence. IndicateButton blocked the back key, and only this branch releases
        // it before the caller's callback runs.
        if (queue == null || queue.Count <= 0) {
            UnitySingletonPersistent<BackKeyListenerManager>.Ins().IsStopAddKeyCodeFromDevice = false;
            finishCallback.SafeInvoke();
            return;
        }

        TutorialIndicateId target = queue.DequeueVal();
        // Null entries are skipped without indicating anything.
        if (target == null) {
            GoNextIndicateButton(queue, finishCallback);
            return;
        }

        // A failed precondition ends the whole sequence, not just this step: clearing the queue
        // makes the recursive call take the finish path.
        if (!TutorialIndicateDataHelper.IsCanIndicateUI(target.WhatIndicateUI)) {
            queue.Clear();
            GoNextIndicateButton(queue, finishCallback);
            return;
        }

        // The continuation becomes this step's finish callback, so the next step starts only when
        // FinishIndicateUI releases it.
        IndicateButton(
            target.WhatIndicateUI,  
            target.ExecuteButton, 
            () => {
                GoNextIndicateButton(queue, finishCallback);                
            }
        );
    }

    public void IndicateButton(E_INDICATE_UI buttonEnum, bool IsExecuteButton, System.Action eventCallBack)
    {
        // Each early exit below calls the callback directly, which moves the sequence to the next
        // entry without showing anything.
        if (!mButtonPlayGuideMap.ContainsKey(buttonEnum)) {
            eventCallBack.SafeInvoke();
            return;
        }

        // Executing steps recheck the precondition here, which also covers direct calls that do
        // not come through GoNextIndicateButton.
        if (IsExecuteButton && !TutorialIndicateDataHelper.IsCanIndicateUI(buttonEnum)) {
            eventCallBack.SafeInvoke();
            return;
        }

        GameObject target = mButtonPlayGuideMap.GetVal(buttonEnum);
        if (target == null || !IsValidButtonGameObj(target, buttonEnum)) {
            eventCallBack.SafeInvoke();
            return;
        }

        // Steal UIListener before modify TutorialArrow.
        if (!StealUIEvent(buttonEnum, target, IsExecuteButton, eventCallBack)) {
            eventCallBack.SafeInvoke();
            return;
        }

        // Stop Back Key Listener
        UnitySingletonPersistent<BackKeyListenerManager>.Ins().IsStopAddKeyCodeFromDevice = true;
        SingletonFactory<WindowManager>.Ins().SetAllToucnDisable();

        // If the arrow prefab cannot load, the replaced handlers are rolled back and the step's
        // finish is handled the same way as after a click.
        if (!CreateIndicateArrow(target)) {
            ReverseUIEvent(target, buttonEnum, IsExecuteButton);
            return;
        }
    }

    /// <summary>
    /// Accepts the button only if its NGUI root is the screen in front: the top window when one is
    /// open, otherwise the lobby UI or the battle main UI. With a top window open, the window close
    /// button is also accepted on the lobby root. If no DoAction invokes its lambda, the result
    /// stays false, and the battle check runs last, so its result replaces the lobby one.
    /// </summary>
    private bool IsValidButtonGameObj(GameObject buttonGo, E_INDICATE_UI indicateUI)
    {
        if (buttonGo == null) {
            return false;
        }

        bool isValid = false;
        GameObject root = NGUITools.GetRoot(buttonGo);

        if (SingletonFactory<WindowManager>.Ins().CurrentTopWindow != null) {
            isValid = (root == SingletonFactory<WindowManager>.Ins().CurrentTopWindow);

            // E_INDICATE_UI_BACKKEY_LOBBY exception
            if (!isValid && indicateUI == E_INDICATE_UI.E_INDICATE_WINDOW_CLOSE_BUTTON) {
                StaticClassDataHelper<LobbyUI>.DoAction((LobbyUI sender) => {
                    isValid = sender.gameObject == root;
                });
            }
        } else {
            StaticClassDataHelper<LobbyUI>.DoAction((LobbyUI sender) => {
                isValid = sender.gameObject == root;
            });

            StaticClassDataHelper<BattleStageManager>.DoAction((BattleStageManager sender) => {
				isValid = sender.BattleMainUI == root;
            });
        }
        
        return isValid;
    }

    /// <summary>
    /// Undoes a step: it restores the camera masks and layer (which also destroys the arrow) and
    /// drops the wrapped onClick. Because this runs from inside that onClick, the cached listener
    /// is restored and the step finished only on a later frame through CoroutineTimer.
    /// </summary>
    private void ReverseUIEvent(GameObject target, E_INDICATE_UI indicateUI, bool IsExecuteButton)
    {
        SetBeforeSavedCameraEventMask(target);

        UIEventListener targetEventListener = null;
		if (target != null) {
            targetEventListener = UIEventListener.Get(target);
			targetEventListener.onClick = null;
		}

        UnitySingletonPersistent<CoroutineTimer>.Ins().AddCoroutineAfterFrame(() => {
            SingletonFactory<UIEventListenerManager>.Ins().ResetUIEventListener(targetEventListener);
            // isNeedEventCheckAfter equals IsExecuteButton, so only a step that executed the real
            // button can have its finish deferred by IsAfterEventCheckIndicateUI.
            FinishIndicateUI(indicateUI, IsExecuteButton ? true : false);
        });
    }

    /// <summary>
    /// With isNeedEventCheckAfter true and a UI listed in IsAfterEventCheckIndicateUI, this returns
    /// without touching the map. The callback then waits for another call made with the default
    /// false.
    /// </summary>
    public void FinishIndicateUI(E_INDICATE_UI indicateUI, bool isNeedEventCheckAfter = false)
    {
        if (isNeedEventCheckAfter && TutorialIndicateDataHelper.IsAfterEventCheckIndicateUI(indicateUI)) {
            return;
        }

        // The entry is removed before the callback runs, so a callback that indicates the same UI
        // again can register a new entry without losing it.
        System.Action callback = mIndicateButtonFinishCallbackMap.GetVal(indicateUI);
        mIndicateButtonFinishCallbackMap.Remove(indicateUI);
        callback.SafeInvoke();
    }

    private void AddIndicateUI_CallbackFunc(E_INDICATE_UI indicateUI, System.Action callback)
    {
        mIndicateButtonFinishCallbackMap.AddVal(indicateUI, callback);
    }

    /// <summary>
    /// Saves the step callback, passes the listener to UIEventListenerManager, and installs wrapper
    /// handlers. The original onClick and onPress run only for executing steps; otherwise a press
    /// is swallowed and a click only ends the step. Returns false, with nothing changed, when the
    /// button has no UIEventListener.
    /// </summary>
    private bool StealUIEvent(E_INDICATE_UI indicateButtonEnum, GameObject target, bool IsExecuteButton, System.Action eventCallBack)
    {
        if (target == null) {
            return false;
        }

        UIEventListener targetUIEventListener = target.GetComponent<UIEventListener>();
        if (targetUIEventListener == null) {
            return false;
        }

        AddIndicateUI_CallbackFunc(indicateButtonEnum, eventCallBack);
        // Captured before the manager call, so the wrappers keep the handlers that were set at
        // this point.
        UIEventListener.VoidDelegate beforeOnClick = targetUIEventListener.onClick;
        UIEventListener.BoolDelegate beforeOnPress = targetUIEventListener.onPress;

        SingletonFactory<UIEventListenerManager>.Ins().CacheUIEventListenerAndSetNull(targetUIEventListener);
        targetUIEventListener.onClick = (sender) => {
            if (IsExecuteButton && beforeOnClick != null) {
                beforeOnClick(sender);
            }

            ReverseUIEvent(target, indicateButtonEnum, IsExecuteButton);
        };

        targetUIEventListener.onPress = (sender, IsPress) => {
            if (IsExecuteButton && beforeOnPress != null) {
				beforeOnPress (sender, IsPress);
			}       
        };

        return true;
    }

    /// <summary>
    /// Replaces any earlier arrow, then loads and places a new one, creates the camera filter for
    /// the target and limits input to the ModalButton layer. Returns false only when the prefab
    /// fails to load, and in that case no filter or mask has been changed.
    /// </summary>
    private bool CreateIndicateArrow(GameObject target)
    {
        if (target == null) {
            return false;
        }

        DestroyArrow();

        arrowObject = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResouceAndIntantiate("Art/UI/TutorialArrow");
        if (arrowObject == null) {
            DebugLogHelper.Log(string.Format("ArrowObject is null!! {0}", "Art/UI/TutorialArrow"));
            return false;
        }

        tutorialCameraFilter = TutorialCameraFilter.CreateTutorialCameraFilter(target);
        
        NGUIHelper.SetIndicatePrefabSortingOrderAndPosition(target, arrowObject);
        SetCameraEventMaskModal(target);

        // The arrow goes on the same layer as the target, so the narrowed cameras still draw it.
        NGUITools.SetLayer(arrowObject, LayerMask.NameToLayer("ModalButton"));

        return true;
    }

    /// <summary>
    /// For each UICamera under the target's root, including inactive ones, this saves the event
    /// mask, limits it to the ModalButton bit, and adds that bit to the culling mask so the layer
    /// is still drawn. The target and its children then move to ModalButton, which leaves it as the
    /// only object that can be hit.
    /// </summary>
    private void SetCameraEventMaskModal(GameObject targetObject)
    {
        if (targetObject == null) {
            return;
        }

        GameObject root = NGUITools.GetRoot(targetObject);
        UICamera[] uiCameras = root.GetComponentsInChildren<UICamera>(true);
        foreach (UICamera uiCamera in uiCameras) {
            mTempSaveCameraEventMaskMap.AddVal(uiCamera, (int)uiCamera.eventReceiverMask);
            uiCamera.eventReceiverMask = (LayerMask)Unity3dHelper.GetLayerBit("ModalButton");
            uiCamera.camera.cullingMask |= (int)uiCamera.eventReceiverMask;
        }

        NGUITools.SetLayer(targetObject, LayerMask.NameToLayer("ModalButton"));
    }

    /// <summary>
    /// Reverses SetCameraEventMaskModal. It destroys the arrow first, restores only cameras that
    /// have a saved mask, and puts the target on Default whatever layer it had before.
    /// </summary>
    private void SetBeforeSavedCameraEventMask(GameObject targetObject)
    {
        DestroyArrow();

        if (targetObject == null) {
            return;
        }

        GameObject root = NGUITools.GetRoot(targetObject);

        int saveEventReceiveMask = 0;
        UICamera[] uiCameras = root.GetComponentsInChildren<UICamera>(true);
        foreach (UICamera uiCamera in uiCameras) {
            if (mTempSaveCameraEventMaskMap.TryGetValue(uiCamera, out saveEventReceiveMask)) {
                uiCamera.eventReceiverMask = saveEventReceiveMask;
                mTempSaveCameraEventMaskMap.Remove(uiCamera);
            }
        }

        NGUITools.SetLayer(targetObject, LayerMask.NameToLayer("Default"));
    }

    /// <summary>
    /// Fills all six party slots (the sixth is the sub slot) from the play-guide hero template ids,
    /// then enters battle. Tower guides use BATTLETYPE_STEP and every other map type uses
    /// BATTLETYPE_STORY. An unknown id does nothing.
    /// </summary>
    public void GoPlayGuideStage(int playGuideId)
    {
        PlayGuideData playGuideData = SingletonFactory<DataSheet>.Ins().GetPlayGuideData(playGuideId);
        if (playGuideData == null) {
            return;
        }

        SingletonFactory<CustomParty>.Ins().SetPartyData(HERO_POS.USERHERO_1, playGuideData.HeroPos_1_heroTemplateId, true);
        SingletonFactory<CustomParty>.Ins().SetPartyData(HERO_POS.USERHERO_2, playGuideData.HeroPos_2_heroTemplateId, true);
        SingletonFactory<CustomParty>.Ins().SetPartyData(HERO_POS.USERHERO_3, playGuideData.HeroPos_3_heroTemplateId, true);
        SingletonFactory<CustomParty>.Ins().SetPartyData(HERO_POS.USERHERO_4, playGuideData.HeroPos_4_heroTemplateId, true);
        SingletonFactory<CustomParty>.Ins().SetPartyData(HERO_POS.USERHERO_5, playGuideData.HeroPos_5_heroTemplateId, true);
        SingletonFactory<CustomParty>.Ins().SetPartyData(HERO_POS.USERHERO_SUB, playGuideData.HeroPos_6_heroTemplateId, true);

        BATTLETYPE battleType = BATTLETYPE.BATTLETYPE_STORY;
        if (playGuideData.MapType == E_PLAY_GUIDE_MAP_TYPE.E_PLAY_GUIDE_MAP_TYPE_TOWER_GUIDE) {
            battleType = BATTLETYPE.BATTLETYPE_STEP;
        }

        SingletonFactory<PersistantFromLobby>.Ins().FromLobbyEnterGame(
            true, 0, battleType, false, playGuideId, false, false
        );
    }

    public void SetUICameraEnable(UICamera uiCam, int playGuideId)
    {
        if (uiCam == null) {
            return;
        }

        PlayGuideData playGuideData = SingletonFactory<DataSheet>.Ins().GetPlayGuideData(playGuideId);
        if (playGuideData == null) {
            return;
        }

        // EnableTouch true turns the camera on, while SetLockVisible shows the lock object only
        // when it is false, so the two always have opposite states.
        uiCam.enabled = playGuideData.EnableTouch;
    }

    public void SetLockVisible(GameObject lockGameObj, int playGuideId)
    {
        if (lockGameObj == null) {
            return;
        }

        PlayGuideData playGuideData = SingletonFactory<DataSheet>.Ins().GetPlayGuideData(playGuideId);
        if (playGuideData == null) {
            return;
        }

        lockGameObj.SetSafeActive(!playGuideData.EnableTouch);
    }
}
