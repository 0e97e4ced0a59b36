/*
 * Schedules NPC image-text events and lobby popups from one persistent singleton. Event entries go
 * into mEventDataList, which is kept sorted by ImageTextViewId. Trigger kinds wait in a FIFO
 * queue, and listeners are registered per trigger kind in mEventMap. A coroutine started on enable
 * polls once per frame while IsCheckEnable is set: in the lobby it runs the attendance,
 * congratulation and notice popups in turn, then CheckNpcEvent hands at most one matching entry to
 * the listener for the front trigger. Only one listener is active at a time, and
 * FinishCallCurrentEventListener must release it before another event can start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static DataSheet;
public class NpcEventManager : UnitySingletonPersistent<NpcEventManager>
{
	// 마지막까지 이벤트가 없었다.
	public const int NOT_HAVE_EVENT = 0;

	/// <summary>
	/// Pending event entries, re-sorted ascending by ImageTextViewId on every insert so that
	/// CheckNpcEvent tries lower ids first.
	/// </summary>
	private List<ImageTextViewEventData> mEventDataList = new List<ImageTextViewEventData> ();
	/// <summary>
	/// Trigger kinds waiting to be served. Both enqueue paths check Contains first, so each kind
	/// appears at most once.
	/// </summary>
	private Queue<E_WHEN_WILL_DO> mEventQueue = new Queue<E_WHEN_WILL_DO> ();
	/// <summary>
	/// One listener per trigger kind; CheckNpcEvent looks up the dequeued kind here.
	/// </summary>
	private Dictionary<E_WHEN_WILL_DO, IImageTextVeiwerEventListener> mEventMap = new Dictionary<E_WHEN_WILL_DO, IImageTextVeiwerEventListener> ();

	/// <summary>
	/// Non-null while an event is showing; it blocks CheckNpcEvent until
	/// FinishCallCurrentEventListener clears it.
	/// </summary>
	private IImageTextVeiwerEventListener currentListener = null;
	private ImageTextViewEventData currentEventData = null; //notice_recent 열린 UI

	/// <summary>
	/// Gates the polling loop. It is cleared on entering the lobby or a scene-changer scene and set
	/// again by StartEventManger.
	/// </summary>
	public bool IsCheckEnable = true;
	/// <summary>
	/// Invoked once when no queued trigger can run any more, then set to null.
	/// </summary>
	private System.Action onceCallBack_EventAllFinish;

	public void AllClearEventFromServer()
	{
		mEventDataList.Clear();
	}

	public void AddEventListener(E_WHEN_WILL_DO whenWilldo, IImageTextVeiwerEventListener listener)
	{
		mEventMap.AddVal(whenWilldo, listener);		
	}

	/// <summary>
	/// Ignores an entry that is already pending or equal to the one currently shown, so receiving
	/// it again does not replay it.
	/// </summary>
	public void AddEventId(ImageTextViewEventData eventData)
	{
		if(mEventDataList.Contains(eventData))
		{
			return;
		}

		if(currentEventData != null && currentEventData.Equals(eventData))
		{
			return;
		}

		mEventDataList.AddListVal (eventData);

		// Example: with ids 7 and 3 pending, adding 5 leaves the order 3, 5, 7.
		mEventDataList.Sort((a, b) => { return a.ImageTextViewId.CompareTo(b.ImageTextViewId);});
	}

	public void AddEventWhen(E_WHEN_WILL_DO whenWilldo)
	{
		if(mEventQueue.Contains(whenWilldo))
		{
			return;
		}

		mEventQueue.EnqueueVal (whenWilldo);
	}

	/// <summary>
	/// Enqueues the trigger only if some pending entry has this condition and passes
	/// IsPossibleInvokeEvent. The first such match is enough.
	/// </summary>
	public void AddEventWhen_CheckPossible(E_WHEN_WILL_DO whenWillDo)
	{
		if(mEventQueue.Contains(whenWillDo))
		{
			return;
		}

		foreach(ImageTextViewEventData eventData in mEventDataList)
		{
			ImageTextViewer data = SingletonFactory<DataSheet>.Ins ().GetImageTextViewer(eventData.ImageTextViewId);

			if(data == null)
			{
				continue;
			}

			if(data.ActionCondition == whenWillDo)
			{
				if(ImageTextViewerDataHelper.IsPossibleInvokeEvent(data))
				{
					AddEventWhen(whenWillDo);
					return;
				}
			}
		}
	}

	/// <summary>
	/// Releases the active event: it notifies the listener with the finished entry and clears the
	/// current listener and entry so the next event can start. A null entry, or a call while no
	/// listener is active, does nothing.
	/// </summary>
	public void FinishCallCurrentEventListener(ImageTextViewEventData eventData)
	{
		if(eventData == null)
		{
			return;
		}

		DebugLogHelper.Log(string.Format("FinishCallCurrentEventListener ImageTextView {0} EventFromWhat {1} currentListener : {2}", eventData.ImageTextViewId, eventData.EventFromWhat, currentListener == null));

		if(currentListener != null)
		{
			currentListener.ImageTextViewerEventFinish (eventData);

			currentListener = null;
			currentEventData = null;

			// 도전퀘스트UI, 도감UI 을 전부 닫으면 예외처리한 유저 영웅 리스트를 비운다.
			DeckManager.SortingExceptionUserHeroNormalHashSet.Clear();
			DeckManager.SortingExceptionUserHeroMeterialHashSet.Clear();
		}
	}

	public bool CurrentListenerOpened()
	{
		return currentListener != null;
	}

	public void SetScene(SCENE_NO sceneNo)
	{
		OnLevelWasLoaded((int)sceneNo);
	}

	/// <summary>
	/// Runs after a scene load and through SetScene. IsCheckEnable is set first so any scene not
	/// listed keeps polling.
	/// </summary>
	private void OnLevelWasLoaded(int level)
	{
		IsCheckEnable = true;

		switch((SCENE_NO)level)
		{
		case SCENE_NO.SCENE_CHANGER_TIP:
		case SCENE_NO.SCENE_CHANGER_CHARACTER:
		case SCENE_NO.SCENE_CHANGER_GUIDE:
		{
			// Scene-changer scenes reset everything: queued triggers, listeners and the active
			// event are dropped, along with pending lobby-entry entries.
			NpcUI.IsNpcUIOpened = false;

			this.mEventQueue.Clear();
			this.mEventMap.Clear();

			List<ImageTextViewEventData> dList = this.mEventDataList;
			// Entries whose sheet row cannot be found are kept.
			dList.RemoveAll(val => { 
				ImageTextViewer data = SingletonFactory<DataSheet>.Ins().GetImageTextViewer(val.ImageTextViewId);
				if(data != null)
				{
					return data.ActionCondition == DataSheet.E_WHEN_WILL_DO.WHEN_ENTER_LOBBBY_EVENT_01;
				}

				return false;
			}
			);

			this.currentListener = null;
			this.currentEventData = null;

			IsCheckEnable = false;
		}
		break;
		case SCENE_NO.SCENE_LOBBY:
			// The lobby waits with polling off until StartEventManger turns it back on.
			IsCheckEnable = false;
			break;
		default:
			break;
		}
	}

	void OnEnable ()
	{
		// Unity stops a behaviour's coroutines when it is disabled, so each enable starts the loop
		// again.
		StartCoroutine (CheckEvent ());
	}

	public void StartEventManger(System.Action finishCallback = null)
	{
		IsCheckEnable = true;
		// Replaces any callback stored by an earlier call.
		onceCallBack_EventAllFinish = finishCallback;
	}

	bool IsHasAttendanceOrCongratulation()
	{
		return SingletonFactory<PersistantFromLobby>.Ins().ShowAttendance || SingletonFactory<PersistantFromLobby>.Ins().CongratulationList.Count > 0;
	}

	IEnumerator CheckEvent ()
	{
		while (true)
		{
			if(IsCheckEnable)
			{
				if(UnitySingletonPersistent<NetworkConnectChecker>.Ins().CurrentSceneNo == SCENE_NO.SCENE_LOBBY)
				{
					// 출석/미션/업적보상 안내: 로비진입시
					if(IsHasAttendanceOrCongratulation())
					{
						// Hides the scene changer before any attendance or congratulation popup
						// appears.
						SingletonFactory<ObserverManager>.Ins().NotifyObserverEvent(E_OBSERVER_EVENT.EOE_CLOSE_SCENE_CHANGER, null);
					}


					// The three popup stages run in this order, and each one is awaited before the
					// NPC check runs.
					yield return StartCoroutine (CheckDailyEvent());
					yield return StartCoroutine (CheckCongratulation());
					yield return StartCoroutine (CheckEventNoticeUIPopup());
				}

				CheckNpcEvent ();
			}

			yield return new UnityEngine.WaitForEndOfFrame ();
		}
	}

	/// <summary>
	/// Shows attendance and then daily quests, polling each close-callback flag every fixed update.
	/// ShowAttendance is cleared only after both have closed.
	/// </summary>
	IEnumerator CheckDailyEvent()
	{
		if(SingletonFactory<PersistantFromLobby>.Ins().ShowAttendance)
		{
			bool IsCloseAttendanceUI = false;
			AttendanceUI.ShowAttendanceUI(()=> { IsCloseAttendanceUI = true; }, true);

			while(!IsCloseAttendanceUI)
			{
				yield return new UnityEngine.WaitForFixedUpdate();
			}

			bool IsCloseDailyQuestUI = false;
			DailyQuestUI.ShowDailyQuestUI(SingletonFactory<PlayerData>.Ins().GetPeriodAchievementList(), ()=> { IsCloseDailyQuestUI = true; });

			while(!IsCloseDailyQuestUI)
			{
				yield return new UnityEngine.WaitForFixedUpdate();
			}
	
			SingletonFactory<PersistantFromLobby>.Ins().ShowAttendance = false;
		}
	}

	IEnumerator CheckCongratulation ()
	{
		// Shows queued congratulations one dialog at a time. The loop stops as soon as the window
		// manager refuses or an NPC listener is open, leaving the rest for a later pass.
		while(SingletonFactory<WindowManager>.Ins().IsCanShowCongratulationUI() && !UnitySingletonPersistent<NpcEventManager>.Ins().CurrentListenerOpened() && SingletonFactory<PersistantFromLobby>.Ins().CongratulationList.Count > 0)
		{
			// 업적달성에 대한 축하
			int stoppedBackGroundMusic = 0;

			CongratulationValue congratulation = SingletonFactory<PersistantFromLobby>.Ins().CongratulationList.DequeueVal ();

			if(congratulation != null)
			{
				if(congratulation.CongratulationType != E_CONGRATULATION.NONE)
				{
					// 업적달성에 대한 축하
					string congratulationMessage = GetCongratulationMessage(congratulation.CongratulationType, congratulation.CongratulationArgument);

					// An empty message, for example an unknown achievement id, skips the dialog,
					// but the item has still been dequeued.
					if(congratulationMessage.IsValidString())
					{
						bool waitCloseDialog = true;

						CongratulationUI.ShowCongratulationUI(congratulationMessage, ()=>{waitCloseDialog = false;});

						yield return new UnityEngine.WaitForSeconds(0.1f);

						// Rank-up and one-time-clear dialogs also pause the background music and
						// play the rank-up sound.
						if(congratulation.CongratulationType == E_CONGRATULATION.PlayerRankUp || congratulation.CongratulationType == E_CONGRATULATION.QuestOneTimeClear)
						{
							if(System.Threading.Interlocked.CompareExchange(ref stoppedBackGroundMusic, 1, 0) == 0)
							{
								BackgroundSound.SetAllBackgroundStop ();
							}

							Action.Instance<BattleSoundAction>().PlaySystemSound(E_SYSTEM_SOUND.RANK_UP);
						}
						
						while(waitCloseDialog)
						{
							yield return new UnityEngine.WaitForEndOfFrame();
						}

						yield return new UnityEngine.WaitForEndOfFrame();

						if(System.Threading.Interlocked.CompareExchange(ref stoppedBackGroundMusic, 0, 1) == 1)
						{
							BackgroundSound.PlayBackSound ();
						}
					}
				}

				yield return new UnityEngine.WaitForEndOfFrame ();
			}
		}

		yield return new UnityEngine.WaitForEndOfFrame();
	}

	/// <summary>
	/// Builds the dialog text for a congratulation type. It returns an empty string for unhandled
	/// types or missing sheet rows.
	/// </summary>
	string GetCongratulationMessage(E_CONGRATULATION congratulationType, int congArgument)
	{
		switch(congratulationType)
		{
		case E_CONGRATULATION.TutorialEnd:
			return SingletonFactory<DisplayStringHelper>.Ins().GetDisplayStringWithParam(E_DisplayString.CONGRATULATION_FINISH_TUTORITAL, SingletonFactory<DataSheet>.Ins().SystemConfig.TutorialEnd.RewardGem);
		case E_CONGRATULATION.PlayerRankUp:
			// The reward line is appended only when a RankUpReward row exists for congArgument;
			// otherwise only the base text is shown.
			string congStrTemps = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CONGRATULATION_PLAYER_RANKUP);
			RankUpReward rankUpReward = SingletonFactory<DataSheet>.Ins().GetRankUpReward(congArgument);

			if(rankUpReward == null)
			{
				return congStrTemps;
			}

			string rankUpRewardStr = SingletonFactory<DisplayStringHelper>.Ins().GetDisplayStringWithParam(E_DisplayString.CONGRATULATION_PLAYER_RANKUP_REWARD, AchievementHelper.GetRewardDispString(rankUpReward.RewardResType,  rankUpReward.RewardTemplateId), rankUpReward.RewardAmount);

			return string.Format("{0}{1}", congStrTemps, rankUpRewardStr);
		case E_CONGRATULATION.HeroMaxLevel:
			return SingletonFactory<DisplayStringHelper>.Ins().GetDisplayStringWithParam(E_DisplayString.CONGRATULATION_HERO_MAX_LEVEL, SingletonFactory<DataSheet>.Ins ().GetHeroDataDispString(congArgument), SingletonFactory<DataSheet>.Ins().SystemConfig.AchieveHeroMaxLevel.EachRewardGem);
		case E_CONGRATULATION.NormalAchievement:
			Achievement achieve = SingletonFactory<DataSheet>.Ins().GetAchievement(congArgument);

			if(achieve == null)
			{
				return string.Empty;
			}

			return SingletonFactory<DisplayStringHelper>.Ins().GetDisplayStringWithParam(E_DisplayString.CONGRATULATION_PERIOD_ACHIEVEMENT, AchievementHelper.GetAchievementDispName(achieve), AchievementHelper.GetRewardDispString(achieve.RewardResType, achieve.RewardTemplateId), achieve.RewardAmount, AchievementHelper.GetPeriodAchievementName(achieve));
		case E_CONGRATULATION.ScriptCongratulation:
			StrSheet_Congratulation congStrSheet = SingletonFactory<DataSheet>.Ins().GetStrSheet_Congratulation(congArgument);

			if(congStrSheet == null)
			{
				return string.Empty;
			}

			return congStrSheet.CongratulationDispStr.SetParams();
		case E_CONGRATULATION.OpenCharacterDifficulty:
			return SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CONGRATULATION_CAN_ENTER_NEW_WORLDMAP_DIFFICULTY);
		case E_CONGRATULATION.QuestOneTimeClear:
			// Reads the map from the held user's last cleared map id, not from congArgument.
			MapData mapData = SingletonFactory<DataSheet>.Ins().GetMapData(SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.LastClearedMapId);
			DropBox dropBox = MapDataHelper.GetOneTimeClearDropBox (SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.LastClearedMapId);

			if(mapData != null && dropBox != null)
			{
				return SingletonFactory<DisplayStringHelper>.Ins().GetDisplayStringWithParam(E_DisplayString.CONGRATULATION_ONE_TIME_CLEAR_DROP_BOX, MapDataHelper.GetMapName(mapData), AchievementHelper.GetRewardDispString(dropBox.RewardResType, dropBox.TemplateId), dropBox.Amount);
			}


			break;
		}
		
		return string.Empty;
	}

	void CheckNpcEvent()
	{
		// Gates in order: an active event waits; nothing callable fires the finish callback; an
		// open NPC UI or a refusal from the window manager waits for a later frame.
		if(currentListener != null)
		{
			return;
		}

		if(!IsCanCallNpcEvent())
		{
			if(onceCallBack_EventAllFinish != null)
			{
				onceCallBack_EventAllFinish.Invoke ();
				onceCallBack_EventAllFinish = null;
			}

			return;
		}

		if(NpcUI.IsNpcUIOpened)
		{
			return;
		}
		
		if(!SingletonFactory<WindowManager>.Ins().IsCanShowNpcUI())
		{
			return;
		}

		// The queue is non-empty here because IsCanCallNpcEvent returned true. The front trigger
		// is consumed whether or not an entry is shown for it.
		E_WHEN_WILL_DO eventWhen = this.mEventQueue.Dequeue ();

		IImageTextVeiwerEventListener listener = mEventMap.GetVal (eventWhen);

		if(listener != null)
		{
			foreach(ImageTextViewEventData eventData in mEventDataList)
			{
				ImageTextViewer data = SingletonFactory<DataSheet>.Ins ().GetImageTextViewer(eventData.ImageTextViewId);

				if(data == null)
				{
					continue;
				}
				
				// A page whose condition names another map (ClearedDungeon) waits for it.
				if(data.ActionCondition == eventWhen && ImageTextViewerDataHelper.IsPossibleInvokeEvent(data))
				{
					// The loop breaks right after Remove, because continuing to enumerate a List
					// after changing it throws.
					currentListener = listener;

					currentListener.ImageTextViewerEvent(eventData);
					mEventDataList.Remove(eventData);
					currentEventData = eventData;
					break;
				}
			}
		}
	}

	/// <summary>
	/// True when any queued trigger, at any position, has a listener and a pending entry with that
	/// condition. IsPossibleInvokeEvent is not checked here, so this can be true while
	/// CheckNpcEvent shows nothing.
	/// </summary>
	public bool IsCanCallNpcEvent()
	{
		if(mEventMap.Empty () || mEventDataList.Empty ())
		{
			return false;
		}

		if(this.mEventQueue.Count == 0)
		{
			return false;
		}
		
		E_WHEN_WILL_DO[] whenArray = this.mEventQueue.ToArray ();
		foreach(E_WHEN_WILL_DO queueWhen in whenArray)
		{
			if(mEventMap.ContainsKey(queueWhen))
			{
				foreach(ImageTextViewEventData eventData in mEventDataList)
				{
					ImageTextViewer data = SingletonFactory<DataSheet>.Ins ().GetImageTextViewer(eventData.ImageTextViewId);
					
					if(data == null)
					{
						continue;
					}
					
					if(data.ActionCondition == queueWhen)
					{
						return true;
					}
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Waits every end of frame until the notice popup reports it is closed.
	/// </summary>
	IEnumerator CheckEventNoticeUIPopup()
	{
		if(!EventNoticeUI.isClosed)
		{
			SingletonFactory<ObserverManager>.Ins ().NotifyObserverEvent (E_OBSERVER_EVENT.EOE_CLOSE_SCENE_CHANGER, null);// 알림 팝업을 띄워야하는 경우, sceneChanger 가 보이지 않게 한다. 
			EventNoticeUI.ShowNoticeUI();// 알림 팝업을 띄워야하는 경우, 띄우고.
		}

		while(!EventNoticeUI.isClosed)
		{
			yield return new UnityEngine.WaitForEndOfFrame();
		}
	}
}
