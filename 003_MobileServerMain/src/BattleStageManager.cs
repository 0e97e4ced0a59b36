using UnityEngine;

/// <summary>
/// The battle scene's stage: it shows the battle and its screens.
/// </summary>
public class BattleStageManager : MMBehavior
{
    // The root of the battle's main screen.
    public GameObject BattleMainUI;

    void Awake()
    {
        StaticClassDataHelper<BattleStageManager>.SetStaticClass(this);
    }

    void OnDestroy()
    {
        StaticClassDataHelper<BattleStageManager>.Clear();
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
