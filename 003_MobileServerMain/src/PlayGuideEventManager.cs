/*
 * Runs scripted guide events on a battle map. It picks the guide for the next uncleared map, sorts
 * that guide's event ids into one queue per trigger, and plays them when game code calls
 * CheckAndInvokeEvent with a trigger. An event may first spawn heroes from the guide data, then
 * runs one action: a team run-off with a fade, a sequence of hero action scripts, an image text
 * viewer, a star collecting screen, or a stage or scene change. Actions that end report to
 * InvokePlayGuideEventFinishCallback, which plays the next event under the same trigger, or else
 * restores game speed, calls the caller's callback and resets state one frame later. While a guide
 * runs, TryGetHeroTemplateId and TryGetIsHeroDead report the spawned heroes by slot.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SA.common.Datas.BattleDefine;

public class PlayGuideEventManager : SingletonFactory<PlayGuideEventManager>, IImageTextVeiwerEventListener
{
    /// <summary>
    /// Slot to template id for heroes spawned by PreparePlayGuideHeros; emptied one frame after a
    /// guide finishes and in Clear.
    /// </summary>
    private readonly Dictionary<HERO_POS, int> PlayGuideHeroPosHeroTemplateIdMap = new Dictionary<HERO_POS, int>();
    /// <summary>
    /// Slot to dead flag: set false at spawn and updated through SetTargetDeadFlag. Only Clear
    /// empties it; the end-of-guide reset leaves it as is.
    /// </summary>
    private readonly Dictionary<HERO_POS, bool> PlayGuideHeroIsDeadMap = new Dictionary<HERO_POS, bool>();

    private int mCurrentPlayGuideId = 0;
    public int CurrentPlayGuideId
    {
        get
        {
            return mCurrentPlayGuideId;
        }
        set
        {
            // An unchanged id returns early, so the queues are not rebuilt;
            // CheckMapIdAndSetPlayGuideId sets 0 first so that reassigning the same guide still
            // refills its queues.
            if (mCurrentPlayGuideId == value)
                return;

            mCurrentPlayGuideId = value;

            // True only when the data sheet has guide data for the new id; SetEventMap and
            // CheckAndInvokeEvent do nothing for a map without it.
            IsCurrentPlayGuideMap = (SingletonFactory<DataSheet>.Ins().GetPlayGuideData(mCurrentPlayGuideId) == null) ? false : true;

            SetEventMap();
        }
    }

    /// <summary>
    /// Trigger to queue of event ids in ascending id order. Events are dequeued as they play, so
    /// each one runs once until the map is rebuilt.
    /// </summary>
    private readonly Dictionary<DataSheet.E_WHEN_PLAY_GUIDE_EVENT, Queue<int>> playGuideEventMap = new Dictionary<DataSheet.E_WHEN_PLAY_GUIDE_EVENT, Queue<int>>();
    public bool IsHasAnyEvent
    {
        get
        {
            return (GetRemainPlayGuideEventCount() > 0);
        }
    }

    /// <summary>
    /// Cached result of the guide data lookup in the CurrentPlayGuideId setter.
    /// </summary>
    private bool IsCurrentPlayGuideMap = false;


    /// <summary>
    /// Spawn parameters gathered for each slot before any hero is instantiated.
    /// </summary>
    private struct InstantiateHeroData
    {
        public readonly HERO_POS HeroPos;
        public readonly int HeroTemplateId;
        public readonly bool IsUserHero;
        public readonly bool IsHelper;
        public readonly Vector3 Offset;

        public InstantiateHeroData(HERO_POS heroPos, int heroTemplateId, bool isUserHero, bool isHelper, Vector3 offset)
        {
            this.HeroPos = heroPos;
            this.HeroTemplateId = heroTemplateId;
            this.IsUserHero = isUserHero;
            this.IsHelper = isHelper;
            this.Offset = offset;
        }
    }

    /// <summary>
    /// E_STOP_NEXT_FRAME keeps IsStartPlayGuideEvent true for one frame after a guide finishes. A
    /// follow-up CheckAndInvokeEvent from the finish callback therefore skips the fade, and the
    /// deferred reset sees the state change and leaves the new event running.
    /// </summary>
    private enum E_PLAY_GUIDE_EVENT_STATE
    {
        E_NOT_PLAY,
        E_NOW_PLAYING,
        E_STOP_NEXT_FRAME,
    }

    private E_PLAY_GUIDE_EVENT_STATE playGuideState = E_PLAY_GUIDE_EVENT_STATE.E_NOT_PLAY;
    public bool IsStartPlayGuideEvent
    {
        get
        {
            return (playGuideState != E_PLAY_GUIDE_EVENT_STATE.E_NOT_PLAY);
        }
    }


    private System.Action mPlayGuideEventFinishCallback = null;
    /// <summary>
    /// Trigger that started the running guide; cast 0 means none. ProcessContinueEvent reads
    /// further events from this trigger's queue.
    /// </summary>
    private DataSheet.E_WHEN_PLAY_GUIDE_EVENT startWhenEvent = (DataSheet.E_WHEN_PLAY_GUIDE_EVENT)0;
    /// <summary>
    /// Ordered action script row ids for the running EETP_SHOW_HERO_ACTION_SCRIPT event, consumed
    /// one per step.
    /// </summary>
    private readonly Queue<int> heroActionScriptQueue = new Queue<int>();


    public void Clear()
    {
        // Goes through the setter, so the event map is rebuilt for id 0 whenever the id changes.
        // The stored callback, startWhenEvent and the action script queue are not reset here.
        CurrentPlayGuideId = 0;
        this.playGuideState = E_PLAY_GUIDE_EVENT_STATE.E_NOT_PLAY;
        this.PlayGuideHeroPosHeroTemplateIdMap.Clear();
        this.PlayGuideHeroIsDeadMap.Clear();
    }

    public bool TryGetHeroTemplateId(HERO_POS heroPos, out int heroTemplateId)
    {
        heroTemplateId = 0;
        // Answers only while the state is not E_NOT_PLAY, including the one E_STOP_NEXT_FRAME
        // frame; otherwise it reports false with 0.
        if (IsStartPlayGuideEvent == false) { return false; }

        return this.PlayGuideHeroPosHeroTemplateIdMap.TryGetValue(heroPos, out heroTemplateId);
    }

    public bool TryGetIsHeroDead(HERO_POS heroPos, out bool isDead)
    {
        isDead = false;
        if (IsStartPlayGuideEvent == false) { return false; }

        return this.PlayGuideHeroIsDeadMap.TryGetValue(heroPos, out isDead);
    }

    /// <summary>
    /// Writes whether or not a guide is running.
    /// </summary>
    public void SetTargetDeadFlag(HERO_POS heroPos, bool isDead)
    {
        this.PlayGuideHeroIsDeadMap.AddVal(heroPos, isDead, null);
    }

    #region PlayGuide관련 이벤트들 정리 영역 

    private void SetEventMap()
    {
        // Emptied before the guide check, so a map without guide data keeps no queued events.
        this.playGuideEventMap.Clear();

        if (IsCurrentPlayGuideMap == false)
            return;

        // Registers for the lobby-result back button so that image text viewers opened by
        // EETP_SHOW_IMAGE_TEXTVIEWER report back through ImageTextViewerEventFinish.
        UnitySingletonPersistent<NpcEventManager>.Ins().AddEventListener(DataSheet.E_WHEN_WILL_DO.WWD_LOBBY_RESULT_BACK_BUTTON, this);
        
        var playGuideEventDataIds = new List<int>();
        var allPlayGuideEventDatas = SingletonFactory<DataSheet>.Ins().GetPlayGuideEventDataDictionary().Where(val => val.Value.PlayGuideId == this.mCurrentPlayGuideId);
        foreach (var val in allPlayGuideEventDatas)
        {
            playGuideEventDataIds.AddListVal(val.Key);
        }
        // Sorting fixes play order. For example, ids 12, 10, 11 with triggers A, B, A give queue A
        // = [11, 12] and queue B = [10].
        playGuideEventDataIds.Sort();

        foreach (var playGuideEventDataId in playGuideEventDataIds)
        {
            var eventdata = SingletonFactory<DataSheet>.Ins().GetPlayGuideEventData(playGuideEventDataId);

            if (eventdata == null)
                continue;

            var eventQueue = this.playGuideEventMap.GetVal(eventdata.WhenInvokeEvent);
            if (eventQueue == null)
            {
                eventQueue = new Queue<int>();
                this.playGuideEventMap.AddVal(eventdata.WhenInvokeEvent, eventQueue);
            }

            eventQueue.EnqueueVal(playGuideEventDataId);
        }
    }

    public void CheckMapIdAndSetPlayGuideId(int mapId)
    {
        CurrentPlayGuideId = 0;

        // A guide applies only to the map right after the last cleared one. For example,
        // LastClearedMapId 4 accepts mapId 5 only.
        var result = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.LastClearedMapId + 1;
        if (result != mapId)
        {
            return;
        }

        var allPlayGuideDatas = SingletonFactory<DataSheet>.Ins().GetPlayGuideDataDictionary();
        // The first entry in the dictionary's enumeration whose MapId matches wins; without a
        // match the id stays 0.
        foreach (var val in allPlayGuideDatas)
        {
            if (val.Value.MapId == mapId)
            {
                this.CurrentPlayGuideId = val.Key;
                break;
            }
        }
    }

    public void CheckAndInvokeEvent(DataSheet.E_WHEN_PLAY_GUIDE_EVENT when, System.Action finishCallBack)
    {
        // Trigger 0 and maps without a guide finish at once, so callers can pass any trigger and
        // always get their callback.
        if (IsCurrentPlayGuideMap == false || when == (DataSheet.E_WHEN_PLAY_GUIDE_EVENT)(0))
        {
            Unity3dHelper.SafeInvoke(finishCallBack);
            return;
        }

        Queue<int> eventQueue = this.playGuideEventMap.GetVal(when);
        if (eventQueue == null || eventQueue.Count <= 0)
        {
            Unity3dHelper.SafeInvoke(finishCallBack);
            return;
        }

        // One event per call; any further events under this trigger are played by
        // ProcessContinueEvent after this one ends.
        int playGuideEventId = eventQueue.DequeueVal();
        var playGuideEventData = SingletonFactory<DataSheet>.Ins().GetPlayGuideEventData(playGuideEventId);
        if (playGuideEventData == null)
        {
            Unity3dHelper.SafeInvoke(finishCallBack);
            return;
        }

        // Stored only when an event plays, so a trigger with nothing to play leaves a running
        // guide's trigger and callback to its finish path and ProcessContinueEvent.
        this.startWhenEvent = when;
        this.mPlayGuideEventFinishCallback = finishCallBack;

        // The first event of a guide is wrapped in a screen fade: heroes spawn in the first fade
        // callback and the event starts in the second. A guide already running, or a
        // continue-event trigger, spawns and starts at once without a fade.
        if (!IsStartPlayGuideEvent && when != DataSheet.E_WHEN_PLAY_GUIDE_EVENT.WWPGE_NONE_CONTINUE_EVENT)
        {
            // The start-of-map trigger uses a zero fade duration; every other trigger uses the
            // configured start duration.
            var fadeOutDuration = (when == DataSheet.E_WHEN_PLAY_GUIDE_EVENT.WWPGE_ON_START) ? 0.0f : PlayGuideConfig.Ins.FadeInDurationForPlayGuideStart;

            BlackLayerUI.Ins().FadeOutAndInForPlayGuide(fadeOutDuration, () => this.PreparePlayGuideHeros(playGuideEventData), () => this.InvokedPlayGuideEvent(playGuideEventId));
        }
        else
        {
            this.PreparePlayGuideHeros(playGuideEventData);
            this.InvokedPlayGuideEvent(playGuideEventId);
        }
    }

    /// <summary>
    /// Plays the next event queued under startWhenEvent without spawning heroes. Returns false when
    /// that queue is empty or its next id has no data, which lets the caller end the guide; a
    /// missing id is still removed from the queue.
    /// </summary>
    private bool ProcessContinueEvent()
    {
        var eventQueue = this.playGuideEventMap.GetVal(this.startWhenEvent);
        if (eventQueue == null || eventQueue.Count <= 0)
        {
            return false;
        }

        int playGuideEventId = eventQueue.DequeueVal();
        var playGuideEventData = SingletonFactory<DataSheet>.Ins().GetPlayGuideEventData(playGuideEventId);
        if (playGuideEventData == null)
        {
            return false;
        }

        this.InvokedPlayGuideEvent(playGuideEventId);

        return true;
    }

    private void PreparePlayGuideHeros(DataSheet.PlayGuideEventData playGuideEventData)
    {
        // The stage is flagged as playing a guide before the early returns, so it is set even when
        // no heroes are spawned.
        StaticClassDataHelper<BattleStageManager>.DoAction((bsManager) => bsManager.SetIsStartPlayGuideEvent(true));

        if (playGuideEventData.InitHeroType == DataSheet.E_EVENT_INIT_HERO_TYPE_PLAY_GUIDE.EIP_NONE)
        {
            return;
        }

        var playGuideData = SingletonFactory<DataSheet>.Ins().GetPlayGuideData(playGuideEventData.PlayGuideId);
        if (playGuideData == null)
        {
            return;
        }

        Transform battleStageTrans = null;
        // Reads the stage transform through DoAction; it stays null when no stage manager is
        // reached, and then nothing spawns.
        StaticClassDataHelper<BattleStageManager>.DoAction(sender => {
            battleStageTrans = sender.transform;
        });

        if (battleStageTrans == null)
        {
            return;
        }

        var heroInstantiateDatas = new List<InstantiateHeroData>();

        // Only the user team and all team types spawn slots USERHERO_1 to USERHERO_SUB, and only the
        // sub slot is spawned as a helper.
        if (playGuideEventData.InitHeroType == DataSheet.E_EVENT_INIT_HERO_TYPE_PLAY_GUIDE.EIP_INIT_ALL_TEAM || playGuideEventData.InitHeroType == DataSheet.E_EVENT_INIT_HERO_TYPE_PLAY_GUIDE.EIP_INIT_USER_TEAM)
        {
            heroInstantiateDatas.AddListVal(new InstantiateHeroData(HERO_POS.USERHERO_1, playGuideData.HeroPos_1_heroTemplateId, true, false, PlayGuideDataHelper.GetHeroPosOffset(playGuideData, HERO_POS.USERHERO_1)));
            heroInstantiateDatas.AddListVal(new InstantiateHeroData(HERO_POS.USERHERO_2, playGuideData.HeroPos_2_heroTemplateId, true, false, PlayGuideDataHelper.GetHeroPosOffset(playGuideData, HERO_POS.USERHERO_2)));
            heroInstantiateDatas.AddListVal(new InstantiateHeroData(HERO_POS.USERHERO_3, playGuideData.HeroPos_3_heroTemplateId, true, false, PlayGuideDataHelper.GetHeroPosOffset(playGuideData, HERO_POS.USERHERO_3)));
            heroInstantiateDatas.AddListVal(new InstantiateHeroData(HERO_POS.USERHERO_4, playGuideData.HeroPos_4_heroTemplateId, true, false, PlayGuideDataHelper.GetHeroPosOffset(playGuideData, HERO_POS.USERHERO_4)));
            heroInstantiateDatas.AddListVal(new InstantiateHeroData(HERO_POS.USERHERO_5, playGuideData.HeroPos_5_heroTemplateId, true, false, PlayGuideDataHelper.GetHeroPosOffset(playGuideData, HERO_POS.USERHERO_5)));
            heroInstantiateDatas.AddListVal(new InstantiateHeroData(HERO_POS.USERHERO_SUB, playGuideData.HeroPos_6_heroTemplateId, true, true, PlayGuideDataHelper.GetHeroPosOffset(playGuideData, HERO_POS.USERHERO_SUB)));
        }

        // Enemies are spawned only when the map type is not EPM_NORMAL_FIELD_MAP, and only for the all
        // team and enemy team types. The user team type gets allies only.
        if (playGuideData.MapType != DataSheet.E_PLAY_GUIDE_MAP_TYPE.EPM_NORMAL_FIELD_MAP)
        {
            if (playGuideEventData.InitHeroType == DataSheet.E_EVENT_INIT_HERO_TYPE_PLAY_GUIDE.EIP_INIT_ALL_TEAM || playGuideEventData.InitHeroType == DataSheet.E_EVENT_INIT_HERO_TYPE_PLAY_GUIDE.EIP_INIT_ENEMY_TEAM)
            {
                var enemyDatas = SingletonFactory<MapHelper>.Ins().GetEnemyDataList(BATTLETYPE.BT_PLAY_GUIDE, playGuideData.PlayGuideId);
                foreach (var enemyData in enemyDatas)
                {
                    int heroTemplateId = enemyData.HeroTemplateId;
                    var heroPos = enemyData.HeroPos;

                    heroInstantiateDatas.AddListVal(new InstantiateHeroData(heroPos, heroTemplateId, false, false, PlayGuideDataHelper.GetHeroPosOffset(playGuideData, heroPos)));
                }
            }
        }

        // Set before spawning so TryGetHeroTemplateId and TryGetIsHeroDead answer for these slots
        // straight away.
        playGuideState = E_PLAY_GUIDE_EVENT_STATE.E_NOW_PLAYING;

        foreach(var iHeroData in heroInstantiateDatas)
        {
            // Each spawned slot starts alive and records its template id; a slot spawned again
            // keeps its latest values.
            this.PlayGuideHeroIsDeadMap.AddVal(iHeroData.HeroPos, false, null);
            this.PlayGuideHeroPosHeroTemplateIdMap.AddVal(iHeroData.HeroPos, iHeroData.HeroTemplateId, null);
            HeroHelper.InstantiateHeroForBattle(battleStageTrans, iHeroData.HeroPos, iHeroData.HeroTemplateId, 0, iHeroData.Offset, iHeroData.IsHelper);
        }
    }

    private void InvokedPlayGuideEvent(int playGuideEventId)
    {
        // Marks the guide as playing even for events reached through ProcessContinueEvent or with
        // InitHeroType EIP_NONE, which never set the state in PreparePlayGuideHeros.
        playGuideState = E_PLAY_GUIDE_EVENT_STATE.E_NOW_PLAYING;
        var playGuideEventData = SingletonFactory<DataSheet>.Ins().GetPlayGuideEventData(playGuideEventId);
        if (playGuideEventData == null)
        {
            this.InvokePlayGuideEventFinishCallback();
            return;
        }

        // Runs the event at base speed; the finish path restores the user's game speed.
        SingletonFactory<TickCountHelper>.Ins().SetTimeScale(TickCountHelper.E_TIMESCALER.TSL_BASE_SPEED);

        bool isBlackLayerClearEvent = false;
        // Most branches end by calling InvokePlayGuideEventFinishCallback: the two fades through
        // their completion callbacks, action scripts when their queue empties, the star screen
        // through its callback, and the text viewer through ImageTextViewerEventFinish. The
        // next-guide and lobby-scene branches call no finish path here.
        switch (playGuideEventData.EventType)
        {
            case DataSheet.E_EVENT_TYPE_PLAY_GUIDE.EETP_GO_BOSS_AND_WHITE_FADE_OUT_WITH_END:
                this.UserTeamGoRunBossAndWhiteFadeOutWithEnd();
                break;
            case DataSheet.E_EVENT_TYPE_PLAY_GUIDE.EETP_RUNAWAY_AND_FADE_OUT:
                this.UserTeamFunAwayWithScreenFadeOut();
                break;
            case DataSheet.E_EVENT_TYPE_PLAY_GUIDE.EETP_SHOW_HERO_ACTION_SCRIPT:
                this.PrepareHeroActionScript(playGuideEventData.EventId);
                break;
            case DataSheet.E_EVENT_TYPE_PLAY_GUIDE.EETP_SHOW_IMAGE_TEXTVIEWER:
                UnitySingletonPersistent<NpcEventManager>.Ins().AddEventWhen(DataSheet.E_WHEN_WILL_DO.WWD_LOBBY_RESULT_BACK_BUTTON);
                UnitySingletonPersistent<NpcEventManager>.Ins().AddEventId(new ImageTextViewEventData(playGuideEventData.EventId, ImageTextViewEventData.E_IMAGE_TEXTVIEW_EVENT_FROM_WHAT.EFW_PLAY_GUIDE));

                var eventData = SingletonFactory<DataSheet>.Ins().GetImageTextViewer(playGuideEventData.EventId);
                if (eventData != null)
                {
                    // Viewers that draw their own back UI clear the stage's guide flag as soon as
                    // they open, instead of waiting for the finish path.
                    isBlackLayerClearEvent = eventData.IsDrawBackUI;
                }
                
                break;
            case DataSheet.E_EVENT_TYPE_PLAY_GUIDE.EETP_GO_NEXT_PLAY_GUIDE:
                StaticClassDataHelper<BattleStageManager>.DoAction(sender => sender.Clear());
                UnitySingletonPersistent<PlayGuideHelper>.Ins().GoPlayGuideStage(playGuideEventData.EventId);
                break;
            case DataSheet.E_EVENT_TYPE_PLAY_GUIDE.EETP_SHOW_STAR_COLLECTING_DIRECT:
                StarCollectingDirectUI.ShowStarCollectingDirectUI(playGuideEventData.EventId, InvokePlayGuideEventFinishCallback);
                break;
            case DataSheet.E_EVENT_TYPE_PLAY_GUIDE.EETP_GO_LOBBY_SCENE:
                SingletonFactory<PersistantFromLobby>.Ins().GoLobbySceneAndShowLobbyUI(LobbyUI.E_SHOW_LOBBY_UI.NONE);
                break;
        }

        if (isBlackLayerClearEvent)
        {
            StaticClassDataHelper<BattleStageManager>.DoAction((bsManager) => bsManager.SetIsStartPlayGuideEvent(false));
        }
    }

    private void PrepareHeroActionScript(int playGuideActionScriptId)
    {
        // A non-empty queue means an earlier script did not run to its end; it is logged and
        // dropped.
        if (this.heroActionScriptQueue.Count > 0)
        {
            Debug.LogError(string.Format("heroActionScriptQueue Count {0} is Not Zero", this.heroActionScriptQueue.Count));
        }

        this.heroActionScriptQueue.Clear();

        var actionScriptdataIds = new List<int>();
        var actionScriptDatas = SingletonFactory<DataSheet>.Ins().GetPlayGuideActionScriptDataDictionary().Where(val => val.Value.PlayGuideActionScriptId == playGuideActionScriptId);
        foreach (var data in actionScriptDatas)
        {
            actionScriptdataIds.AddListVal(data.Key);
        }

        // Steps run in ascending row id order among rows that share this script id.
        actionScriptdataIds.Sort();

        foreach (var actionScriptdataId in actionScriptdataIds)
        {
            this.heroActionScriptQueue.EnqueueVal(actionScriptdataId);
        }

        this.ProcessHeroActionScript();
    }

    /// <summary>
    /// Each step passes this method as its completion callback, so steps run one after another.
    /// Rows without data and unknown action types are skipped by recursing at once. An empty queue
    /// ends the event.
    /// </summary>
    private void ProcessHeroActionScript()
    {
        if (this.heroActionScriptQueue.Count == 0)
        {
            InvokePlayGuideEventFinishCallback();
            return;
        }

        int heroActionScriptId = this.heroActionScriptQueue.DequeueVal();
        var playGuideActionScriptData = SingletonFactory<DataSheet>.Ins().GetPlayGuideActionScriptData(heroActionScriptId);
        if (playGuideActionScriptData == null)
        {
            ProcessHeroActionScript();
            return;
        }

        var action = ActionSriptHandler.GetAction(playGuideActionScriptData.HeroActionType);

        if (action == null)
        {
            ProcessHeroActionScript();
            return;
        }

        action.ProcessScript(playGuideActionScriptData, this.ProcessHeroActionScript);
    }

    private void UserTeamGoRunBossAndWhiteFadeOutWithEnd()
    {
        // This loop relies on USERHERO_1 to USERHERO_SUB being consecutive enum values. Empty slots or heroes
        // without HeroAnimation are skipped.
        for (HERO_POS iPos = HERO_POS.USERHERO_1; iPos <= HERO_POS.USERHERO_SUB; ++iPos)
        {
            var heroObj = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(iPos);
            if (heroObj == null)
                continue;

            var aniTor = heroObj.GetComponent<HeroAnimation>();
            if (aniTor == null)
                continue;

            // All user heroes start running together toward position plus the configured offset
            // while the white fade runs; the fade's completion ends the event.
            aniTor.PlayAnimation(AniHelper.RUN_STATE);
            aniTor.SetItweenMoveTo(heroObj.transform.position + PlayGuideConfig.Ins.WorldBossRunOffSet, PlayGuideConfig.Ins.WorldBossRunMoveTime, HeroAnimation.HeroMoveType.EHMT_STAGE_HELPER_COME);
        }

        BlackLayerUI.Ins().StartWhiteFadeOut(this.InvokePlayGuideEventFinishCallback);
    }

    private void UserTeamFunAwayWithScreenFadeOut()
    {
        for (HERO_POS iPos = HERO_POS.USERHERO_1; iPos <= HERO_POS.USERHERO_SUB; ++iPos)
        {
            var heroObj = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(iPos);
            if (heroObj == null)
                continue;

            var aniTor = heroObj.GetComponent<HeroAnimation>();
            if (aniTor == null)
                continue;
            
            // Same run-off as the boss event, but with the run-away offset, move time and a
            // regular screen fade.
            aniTor.PlayAnimation(AniHelper.RUN_STATE, 0f);

            aniTor.SetItweenMoveTo(heroObj.transform.position + PlayGuideConfig.Ins.RunAwayMoveOffSet, PlayGuideConfig.Ins.RunAwayMoveTime, HeroAnimation.HeroMoveType.EHMT_STAGE_HELPER_COME);
        }

        BlackLayerUI.Ins().StartFadeOutForGoWorldBoss(this.InvokePlayGuideEventFinishCallback);
    }

    /// <summary>
    /// Common end of every event. It first tries the next event under the same trigger and returns
    /// without touching the stored callback if one starts.
    /// </summary>
    private void InvokePlayGuideEventFinishCallback()
    {
        if (ProcessContinueEvent())
        {
            return;
        }

        // Restores the user's chosen speed replacing the base speed set in InvokedPlayGuideEvent.
        SingletonFactory<TickCountHelper>.Ins().SetTimeScale(SingletonFactory<PersistantFromLobby>.Ins().mGameSpeed);

        playGuideState = E_PLAY_GUIDE_EVENT_STATE.E_STOP_NEXT_FRAME;

        // A guide started by the start-of-map trigger hands control back behind a fade; any other
        // trigger calls back at once. The callback is nulled after its call so it runs only once.
        if (this.startWhenEvent == DataSheet.E_WHEN_PLAY_GUIDE_EVENT.WWPGE_ON_START)
        {
            BlackLayerUI.Ins().FadeOutAndInForPlayGuide(PlayGuideConfig.Ins.FadeInDurationForPlayGuideStart, () =>
            {
                Unity3dHelper.SafeInvoke(this.mPlayGuideEventFinishCallback);
                mPlayGuideEventFinishCallback = null;
            }, () =>
            {
            });
        }
        else
        {
            Unity3dHelper.SafeInvoke(this.mPlayGuideEventFinishCallback);
            mPlayGuideEventFinishCallback = null;
        }

        // Scheduled right away, also in the faded case. After one frame it resets the guide only
        // if no new event moved the state back to E_NOW_PLAYING.
        UnitySingletonPersistent<CoroutineTimer>.Ins().AddCoroutineAfterFrame(() =>
        {
            if (this.playGuideState == E_PLAY_GUIDE_EVENT_STATE.E_STOP_NEXT_FRAME)
            {
                this.startWhenEvent = (DataSheet.E_WHEN_PLAY_GUIDE_EVENT)0;
                this.playGuideState = E_PLAY_GUIDE_EVENT_STATE.E_NOT_PLAY;
                this.PlayGuideHeroPosHeroTemplateIdMap.Clear();
                StaticClassDataHelper<BattleStageManager>.DoAction((bsManager) => bsManager.SetIsStartPlayGuideEvent(false));
            }
        });
    }

    /// <summary>
    /// Total count of events still queued under every trigger; IsHasAnyEvent is true when it is
    /// above 0.
    /// </summary>
    private int GetRemainPlayGuideEventCount()
    {
        var retVal = 0;

        foreach(var eventQueue in this.playGuideEventMap)
        {
            if (eventQueue.Value == null)
                continue;

            retVal += eventQueue.Value.Count;
        }

        return retVal;
    }

    public void ImageTextViewerEvent(ImageTextViewEventData eventData)
    {
        if(NpcUI.ShowNpcUI(eventData))
        {
            var textVeiwerData = SingletonFactory<DataSheet>.Ins().GetImageTextViewer(eventData.ImageTextViewId);
            if (textVeiwerData == null)
                return;

            if (textVeiwerData.ActionCondition != DataSheet.E_WHEN_WILL_DO.WWD_LOBBY_RESULT_BACK_BUTTON)
                return;

            return;
        }

        // When ShowNpcUI returns false, the current listener event is finished with
        // NpcEventManager right away.
        UnitySingletonPersistent<NpcEventManager>.Ins().FinishCallCurrentEventListener(eventData);
    }

    public void ImageTextViewerEventFinish(ImageTextViewEventData eventData)
    {
        // A null event or a viewer without data still ends the guide event, so play cannot stall.
        if (eventData == null)
        {
            this.InvokePlayGuideEventFinishCallback();
            return;
        }

        var textVeiwerData = SingletonFactory<DataSheet>.Ins().GetImageTextViewer(eventData.ImageTextViewId);
        if (textVeiwerData == null)
        {
            this.InvokePlayGuideEventFinishCallback();
            return;
        }

        // Viewers tied to any other condition are ignored; only lobby-result back button viewers
        // end the guide event.
        if (textVeiwerData.ActionCondition != DataSheet.E_WHEN_WILL_DO.WWD_LOBBY_RESULT_BACK_BUTTON)
            return;

        this.InvokePlayGuideEventFinishCallback();
    }
    #endregion //PlayGuide관련 이벤트들 정리 영역
}
