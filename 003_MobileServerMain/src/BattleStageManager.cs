using System.Collections;
using System.Collections.Generic;
using SA.common.Datas.BattleDefine;
using UnityEngine;

/// <summary>
/// The battle scene's stage: it shows the battle and its screens. A play guide's map plays the
/// guide; any other battle is loaded from the server, whose casts and end then play on it.
/// </summary>
public class BattleStageManager : MMBehavior
{
    // The root of the battle's main screen.
    public GameObject BattleMainUI;
    // The talk balloon over a hero (Art/UI/Battle/TalkBaloon: a side a child, named as
    // E_BALOON_LOC, with its Label).
    private GameObject mTalkBaloon;

    void Awake()
    {
        StaticClassDataHelper<BattleStageManager>.SetStaticClass(this);
        SingletonFactory<BattleOrderManager>.Ins().Clear();
    }

    void OnDestroy()
    {
        StaticClassDataHelper<BattleStageManager>.Clear();
    }

    // A play guide's map starts with the guide's opening events; any other asks the server for its
    // battle.
    void Start()
    {
        PersistantFromLobby persistant = SingletonFactory<PersistantFromLobby>.Ins();
        PlayGuideEventManager playGuide = SingletonFactory<PlayGuideEventManager>.Ins();
        if (persistant.UserSelected_PlayGuideId != 0)
        {
            // From 0, so a guide played again gets its events again.
            playGuide.CurrentPlayGuideId = 0;
            playGuide.CurrentPlayGuideId = persistant.UserSelected_PlayGuideId;
        }
        else
        {
            playGuide.CheckMapIdAndSetPlayGuideId(persistant.UserSelected_MapId);
        }
        playGuide.CheckAndInvokeEvent(DataSheet.E_WHEN_PLAY_GUIDE_EVENT.WWPGE_ON_START, null);
        if (SingletonFactory<DataSheet>.Ins().GetPlayGuideData(playGuide.CurrentPlayGuideId) == null)
        {
            UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_CS_LOAD(persistant.UserSelected_BattleType, persistant.UserSelected_MapId);
        }
    }

    // The server's battle: its heroes and their HP, spawned on the battle positions, and the
    // battle's screen; then the battle and its first stage begin.
    public void LoadBattle(ReadPacket.SC_LOAD load)
    {
        UserBattleContext context = new UserBattleContext();
        SingletonFactory<PersistantFromLobby>.Ins().CurrentUserBattleContext = context;
        foreach (ReadPacket.SC_LOAD.userHeroListTuple hero in load.userHeroListTupleList)
        {
            context.HeroList.Add(new UserBattleHeroData { HeroPos = (HERO_POS)hero.heroPos, HeroTemplateId = hero.heroTemplateId, HeroLevel = hero.heroLevel, HeroEnchantNo = hero.heroEnchantNo });
        }
        foreach (ReadPacket.SC_LOAD.userHeroAndEnemyHpListTuple hp in load.userHeroAndEnemyHpListTupleList)
        {
            SingletonFactory<BattleHeroDataManager>.Ins().setHeroHpInfo((HERO_POS)hp.heroPos, hp.curHP, hp.maxHP);
        }
        foreach (UserBattleHeroData hero in context.HeroList)
        {
            HeroHelper.InstantiateHeroForBattle(transform, hero.HeroPos, hero.HeroTemplateId, hero.HeroLevel, Vector3.zero, false);
        }
        mLoad = load;
        mStage = DataSheet.E_STAGE.E_STAGE1;
        SpawnStageEnemies();

        // The screen: a panel of each of the user's heroes, the stage counter, the boss's HP bar.
        BattleMainUI = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResouceAndIntantiate("Art/UI/Battle/BattleMainUI");
        BattleMainUI.transform.parent = transform;
        List<UserInfo> panels = new List<UserInfo>();
        foreach (UserBattleHeroData hero in context.GetHeroList(true, true, false))
        {
            UserInfo panel = NGUITools.AddChild(BattleMainUI.FindChild("UserInfoGrid"), UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>("Art/UI/Battle/UserInfo")).GetComponent<UserInfo>();
            panel.name = hero.HeroPos.ToString();
            panel.UserInfo_HeroPos = hero.HeroPos;
            panel.SetHeroTemplateId(hero.HeroTemplateId);
            panels.Add(panel);
        }
        StageCounter stageCounter = mStageCounter = BattleMainUI.FindChildAndComponent<StageCounter>("StageCounter");
        stageCounter.SetTotalStageCount((int)SingletonFactory<MapHelper>.Ins().GetBattleLastStage(load.battleType, load.loadMapId));
        if (load.battleType == BATTLETYPE.WORLDBOSS)
        {
            GameObject bossHp = BattleMainUI.FindChild("WorldBossHp");
            bossHp.GetComponent<UISlider>().foregroundWidget = bossHp.FindChildAndComponent<UISprite>("Foreground");
            bossHp.GetComponent<WorldBossHpEffect>().WorldBossHeroPos = SingletonFactory<BattleHeroDataManager>.Ins().GetWorldBossHeroPos();
            bossHp.SetActive(true);
        }
        StartCoroutine(BeginBattle(panels, stageCounter));
    }

    // The panels show their heroes' skills once they have started; the battle begins.
    IEnumerator BeginBattle(List<UserInfo> panels, StageCounter stageCounter)
    {
        yield return null;
        foreach (UserInfo panel in panels)
        {
            DataSheet.HeroData heroData = SingletonFactory<DataSheet>.Ins().GetHeroData(GetHeroTemplateId(panel.UserInfo_HeroPos));
            panel.SetHeroInitSkillId(heroData.SkillTemplateId1, heroData.SkillTemplateId2, panel.ReduceSkillCoolPercent);
        }
        UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_CS_BATTLE_BEGIN();
        UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_CS_BATTLESTAGE_BEGIN(0);
        stageCounter.SetStageIncrease();
    }

    ReadPacket.SC_LOAD mLoad;
    DataSheet.E_STAGE mStage;
    StageCounter mStageCounter;

    // The current stage's enemies, as the load listed them.
    void SpawnStageEnemies()
    {
        UserBattleContext context = SingletonFactory<PersistantFromLobby>.Ins().CurrentUserBattleContext;
        foreach (ReadPacket.SC_LOAD.stageEnemyHeroListTuple enemy in mLoad.stageEnemyHeroListTupleList)
        {
            if (enemy.stageNo == (int)mStage)
            {
                context.HeroList.Add(new UserBattleHeroData { HeroPos = (HERO_POS)enemy.heroPos, HeroTemplateId = enemy.heroTemplateId, HeroLevel = enemy.heroLevel });
                HeroHelper.InstantiateHeroForBattle(transform, (HERO_POS)enemy.heroPos, enemy.heroTemplateId, enemy.heroLevel, Vector3.zero, false);
            }
        }
    }

    // A stage cleared: once its casts have played, the fallen enemies leave, the next stage's
    // spawn, the counter counts it and the server begins it (their HP come with
    // SC_LOAD_CONTINUE_BATTLE).
    public void BeginNextStage()
    {
        StartCoroutine(BeginNextStageAfterCasts());
    }

    IEnumerator BeginNextStageAfterCasts()
    {
        while (SingletonFactory<BattleOrderManager>.Ins().IsPlaying)
        {
            yield return null;
        }
        UserBattleContext context = SingletonFactory<PersistantFromLobby>.Ins().CurrentUserBattleContext;
        foreach (UserBattleHeroData enemy in context.GetHeroList(true, false, true))
        {
            Destroy(SingletonFactory<BattleHeroDataManager>.Ins().GetHero(enemy.HeroPos));
        }
        context.HeroList.RemoveAll(hero => !hero.IsUserHero);
        mStage++;
        SpawnStageEnemies();
        mStageCounter.SetStageIncrease();
        UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_CS_BATTLESTAGE_BEGIN(0);
    }

    // Once the casts have played: a world boss battle opens its result; a win goes back to the
    // lobby, where a page waiting for a map battle's end may show; a loss plays its lose view,
    // which opens the guide window.
    public void EndBattle(bool isWin)
    {
        StartCoroutine(EndBattleAfterCasts(isWin));
    }

    IEnumerator EndBattleAfterCasts(bool isWin)
    {
        while (SingletonFactory<BattleOrderManager>.Ins().IsPlaying)
        {
            yield return null;
        }
        if (SingletonFactory<PersistantFromLobby>.Ins().UserSelected_BattleType == BATTLETYPE.WORLDBOSS)
        {
            WorldBossBattleResultUI.ShowWorldBossResultUI();
            yield break;
        }
        if (isWin)
        {
            // Queued for the lobby: the checks stay off until the lobby starts them again.
            UnitySingletonPersistent<NpcEventManager>.Ins().IsCheckEnable = false;
            UnitySingletonPersistent<NpcEventManager>.Ins().AddEventWhen_CheckPossible(DataSheet.E_WHEN_WILL_DO.WHEN_MAP_BATTLE_END);
            SingletonFactory<PersistantFromLobby>.Ins().GoLobbySceneAndShowLobbyUI(LobbyUI.E_SHOW_LOBBY_UI.NONE);
            yield break;
        }
        // The lose view's animation ends at once: it has no clips.
        UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResouceAndIntantiate("Art/UI/Battle/LoseUI").SendMessage("FinishAnimation");
    }

    // The hero at the position: the play guide's while a guide plays, else the battle's.
    public static int GetHeroTemplateId(HERO_POS heroPos)
    {
        int heroTemplateId;
        if (SingletonFactory<PlayGuideEventManager>.Ins().TryGetHeroTemplateId(heroPos, out heroTemplateId))
        {
            return heroTemplateId;
        }
        UserBattleContext context = SingletonFactory<PersistantFromLobby>.Ins().CurrentUserBattleContext;
        UserBattleHeroData heroData = context == null ? null : context.GetHeroData(heroPos);
        return heroData == null ? 0 : heroData.HeroTemplateId;
    }

    public void ShowHeroTalkBaloon(HERO_POS heroPos, string talkText, E_BALOON_LOC baloonLoc)
    {
        GameObject hero = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(heroPos);
        if (hero == null)
        {
            return;
        }
        if (mTalkBaloon == null)
        {
            mTalkBaloon = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResouceAndIntantiate("Art/UI/Battle/TalkBaloon");
            mTalkBaloon.transform.parent = transform;
        }
        mTalkBaloon.transform.position = hero.transform.position;
        mTalkBaloon.SetActive(true);
        foreach (E_BALOON_LOC loc in new[] { E_BALOON_LOC.LEFT_BALOON, E_BALOON_LOC.RIGHT_BALOON })
        {
            mTalkBaloon.FindChild(loc.ToString()).SetActive(loc == baloonLoc);
        }
        mTalkBaloon.FindChild(baloonLoc.ToString()).FindChildAndComponent<UILabel>("Label").text = talkText;
    }

    public void HideTalkBaloon()
    {
        mTalkBaloon.SetSafeActive(false);
    }

    // While a guide's event plays, the battle screen's lock shows when the guide takes no touch.
    public void SetIsStartPlayGuideEvent(bool isStart)
    {
        GameObject lockObject = BattleMainUI == null ? null : BattleMainUI.FindChild("Lock");
        if (isStart)
        {
            UnitySingletonPersistent<PlayGuideHelper>.Ins().SetLockVisible(lockObject, SingletonFactory<PlayGuideEventManager>.Ins().CurrentPlayGuideId);
        }
        else
        {
            lockObject.SetSafeActive(false);
        }
    }

    // Takes the heroes off the field.
    public void Clear()
    {
        foreach (BattleCharacter character in GetComponentsInChildren<BattleCharacter>(true))
        {
            Destroy(character.gameObject);
        }
    }

    // Runs the action on the battle's stage, when there is one.
    public static void DoAction(System.Action<BattleStageManager> action)
    {
        StaticClassDataHelper<BattleStageManager>.DoAction(action);
    }

    // The hero stands again and its skills can be used again.
    public void SetHeroRevive(HERO_POS heroPos)
    {
        GameObject hero = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(heroPos);
        if (hero != null)
        {
            Unity3dHelper.Component<HeroAnimation>(hero).PlayAnimation(AniHelper.IDLE_STATE);
        }
        UserInfo userInfo = UserInfo.UserInfoList.Find(info => info.UserInfo_HeroPos == heroPos);
        if (userInfo != null)
        {
            userInfo.SetRevive();
        }
    }

    // The passive's name floats over its hero, when the skill shows it.
    public void ShowPassiveBoxJustShowPassiveName(HERO_POS heroPos, int skillTemplateId)
    {
        DataSheet.SkillData skillData = SingletonFactory<DataSheet>.Ins().GetSkillData(skillTemplateId);
        if (skillData != null && skillData.ShowPassiveName)
        {
            Action.Instance<BattleShowDamageAction>().OnShowMessageFont(heroPos, skillData.SkillDispName);
        }
    }

    // Hides the battle and its screens behind the black layer.
    public void SetBattleAndUIVisibleBlack()
    {
        foreach (UnityEngine.Transform child in transform)
        {
            child.gameObject.SetActive(false);
        }
    }

    // In PvP the skills go by themselves; a click tells so.
    public void ShowNotUseSkillForPvp()
    {
        PopupManager.ShowPopupAlertMessage(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CANNOT_USE_SKILL_IN_PVP));
    }

    // Shows the skill's popup for the hero.
    public void SetSkillExplainAndShow(HERO_POS heroPos, int skillTemplateId, int reduceSkillCoolPercent)
    {
        UserBattleHeroData heroData = SingletonFactory<PersistantFromLobby>.Ins().CurrentUserBattleContext.GetHeroData(heroPos);
        SkillExplainEffect explain = GetComponentInChildren<SkillExplainEffect>(true);
        if (heroData == null || explain == null)
        {
            return;
        }
        explain.SetSkillExplain_AndShow(heroPos, skillTemplateId, heroData.HeroTemplateId, heroData.HeroLevel, heroData.HeroEnchantNo, reduceSkillCoolPercent);
    }

    // Asks the server to use the hero's skill at its turn; the button blinks while it waits.
    public void RegisterUserSkill(HERO_POS heroPos, int skillTemplateId, Vector3 skillIconPosition)
    {
        UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_CS_HERO_REQUESTUSESKILL(heroPos, skillTemplateId);
        UserInfo userInfo = UserInfo.UserInfoList.Find(info => info.UserInfo_HeroPos == heroPos);
        if (userInfo != null)
        {
            userInfo.SetSkillIconReservation(skillTemplateId, true);
        }
    }
}
