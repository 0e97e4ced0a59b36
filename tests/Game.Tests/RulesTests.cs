/*
 * Exercises the game's shared formulas, battle turn selection, shop and dungeon helpers, invite
 * keys and the observer bus against the loaded data sheets, with each expected number taken from
 * those sheets. The constructor reloads the sheets and gives the lobby singleton a blank UserData
 * before every test. The singletons and static shop dictionaries stay shared across tests, so a
 * test that changes them either clears them first or puts values back at its end. Battle() builds
 * one fixed skill-cool state that both turn-selection tests step through in small time ticks.
 */
using System;
using System.Collections.Generic;
using MobileServerMain;
using SA.common.Datas.BattleDefine;
using UnityEngine;
using Xunit;

// The game's rules, formulas and data helpers (003) over the shipped data sheets.
public class RulesTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so this setup runs once per test and every test
    /// starts from freshly loaded sheets.
    /// </summary>
    public RulesTests()
    {
        // RootPath is set before the sheets load because the load step follows it.
        Resources.RootPath = null;
        FirstInit.InitializeInOrder_DataSheet(true);
        // Replaces the held user so ranks, gems, VIP points and cleared ids written by one test do
        // not carry into the next.
        SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData = new UserData();
    }

    [Fact]
    public void Shared_formulas_follow_the_sheets()
    {
        // With 350 exp the call returns true and sets rank 3.
        long exp = 350; int rank = 0;
        Assert.True(SharedFormula.CalculateUserRankFromExp(ref exp, ref rank));
        Assert.Equal(3, rank);
        // rank is not reset, so this call starts at rank 3 with 5000 exp and must end at rank 5
        // with 1000 exp left over. That shows the method takes spent exp out of the ref value.
        exp = 5000;
        SharedFormula.CalculateUserRankFromExp(ref exp, ref rank);
        Assert.Equal(5, rank);
        Assert.Equal(1000, exp);

        long heroExp = 0; int level = 0;
        // A 3-star hero given these inputs reaches level 3. The next line checks that level 3 is
        // where a 3-star hero stops earning exp.
        Assert.True(SharedFormula.GetExpCalculateNewLevel(DataSheet.E_STARGRADE.STAR_GRADE_3, 120, 40, 1, ref heroExp, ref level));
        Assert.Equal(3, level);
        Assert.False(SharedFormula.HeroCanEarnExp(DataSheet.E_STARGRADE.STAR_GRADE_3, 3));
        Assert.Equal(5, SharedFormula.GetHeroMaxEnchant(DataSheet.E_STARGRADE.STAR_GRADE_3));

        // 150 VIP points give level 2. The same 150 passes the 4x speed check, and 20 fails it.
        long vipPoint = 150; int vipLevel = 0;
        Assert.True(SharedFormula.CalculateUserVipLevelFromVipPoint(ref vipPoint, ref vipLevel));
        Assert.Equal(2, vipLevel);
        Assert.True(SharedFormula.CanUserUse4xGameSpeed(150));
        Assert.False(SharedFormula.CanUserUse4xGameSpeed(20));

        // Level 11 at 5% a level gives 1.5; enchant 1 of a 3-star fighter adds 20% hp.
        Assert.Equal(1.8f, SharedFormula.CalculateHeroStatMultiplier(SharedFormula.E_CALC_HERO_STAT.EHS_HP, 5f, 11, 1, DataSheet.E_STARGRADE.STAR_GRADE_3, DataSheet.E_HERO_CLASS.HC_FIGHTER), 3);
        // Same inputs as the fighter, but a healer stays at the bare 1.5 level multiplier, so the
        // enchant hp bonus depends on the class.
        Assert.Equal(1.5f, SharedFormula.CalculateHeroStatMultiplier(SharedFormula.E_CALC_HERO_STAT.EHS_HP, 5f, 11, 1, DataSheet.E_STARGRADE.STAR_GRADE_3, DataSheet.E_HERO_CLASS.HC_HEALER), 3);
        // Each of these pins one sheet-driven result. The skill cool time at 95 is 10000 ms, and
        // at 30 it is 7000 ms.
        Assert.Equal(110, SharedFormula.CalculateHealAmount(250, 40, 10));
        Assert.Equal(300, SharedFormula.CalculateAttackAmount(200, 150));
        Assert.Equal(78, SharedFormula.CalculateMaxStamina(10));
        Assert.Equal(7000, SharedFormula.CalculateSkillCoolMilliSeconds(10, 30));
        Assert.Equal(10000, SharedFormula.CalculateSkillCoolMilliSeconds(10, 95));
    }

    [Fact]
    public void PvP_grade_elo_shop_price_and_tower_jump()
    {
        // A rating of 1350 falls in gold and 900 in bronze. The sprite name is looked up from the
        // same rating.
        Assert.Equal(E_PVP_GRADE.EPG_GOLD, SharedFormula.GetPvpGrade(1350));
        Assert.Equal(E_PVP_GRADE.EPG_BRONZE, SharedFormula.GetPvpGrade(900));
        Assert.Equal(UISettingConfig.Ins.PVP_GoldGradeSpriteName, SharedFormula.GetPvpGradeSpriteName(1350));

        // serial is the running win/loss streak passed by ref.
        int serial = 0;
        // A win between equal 1000 ratings gives 16 points and moves serial from 0 to 1. A second
        // win on that streak gives one point more.
        Assert.Equal(16, SharedFormula.CalculateAddEloPoint(1000, true, 1000, ref serial));
        Assert.Equal(1, serial);
        Assert.Equal(16 + 1, SharedFormula.CalculateAddEloPoint(1000, true, 1000, ref serial));
        // In bronze a loss still gives the configured points.
        Assert.Equal(2, SharedFormula.CalculateAddEloPoint(1000, false, 1000, ref serial));
        // After the loss, serial has flipped to -1.
        Assert.Equal(-1, serial);

        // The third argument is the count left. For shop 303, 3 left costs 10, and 1 or 0 left
        // costs 40. Shop 301 costs 300 at 0 left.
        Assert.Equal(10, SharedFormula.GetShopIncPrice(303, 0, 3));
        Assert.Equal(40, SharedFormula.GetShopIncPrice(303, 0, 1));
        Assert.Equal(40, SharedFormula.GetShopIncPrice(303, 0, 0));
        Assert.Equal(300, SharedFormula.GetShopIncPrice(301, 0, 0));

        // Jump cost for 0, 10 and 20 floors is 0, 100 and 400.
        Assert.Equal(0, SharedFormula.CalculateTowerJumpCost(0));
        Assert.Equal(100, SharedFormula.CalculateTowerJumpCost(10));
        Assert.Equal(400, SharedFormula.CalculateTowerJumpCost(20));
    }

    [Fact]
    public void Item_enchant_cap_and_the_friend_present_reset()
    {
        // A 2-star item is capped at enchant 7, not 6.
        Assert.False(SharedUtil.IsItemMaxEnchant(DataSheet.E_STARGRADE.STAR_GRADE_2, 6));
        Assert.True(SharedUtil.IsItemMaxEnchant(DataSheet.E_STARGRADE.STAR_GRADE_2, 7));

        // A present last sent two days ago may be sent again. One sent just now may not.
        Assert.True(SharedUtil.CanPresentUserFriendLastSent(DateTime.UtcNow.AddDays(-2).Ticks));
        Assert.False(SharedUtil.CanPresentUserFriendLastSent(DateTime.UtcNow.Ticks));
    }

    /// <summary>
    /// Builds a battle with two user heroes and one enemy. Their remaining cool times are 1000,
    /// 3000 and 2000 ms, and their full cool times are 8000, 8000 and 9000 ms. Auto cast is on, so
    /// the user side casts without being asked.
    /// </summary>
    static UserBattleContext Battle()
    {
        UserBattleContext battle = new UserBattleContext();
        battle.HeroList.Add(new UserBattleHeroData { HeroPos = HERO_POS.USERHERO_1, SkillCoolTimeMilliSeconds = 8000 });
        battle.HeroList.Add(new UserBattleHeroData { HeroPos = HERO_POS.USERHERO_2, SkillCoolTimeMilliSeconds = 8000 });
        battle.HeroList.Add(new UserBattleHeroData { HeroPos = HERO_POS.ENEMYHERO_1, SkillCoolTimeMilliSeconds = 9000 });
        battle.BattleSkillCool.SetHeroSkillCool(HERO_POS.USERHERO_1, 1000);
        battle.BattleSkillCool.SetHeroSkillCool(HERO_POS.USERHERO_2, 3000);
        battle.BattleSkillCool.SetHeroSkillCool(HERO_POS.ENEMYHERO_1, 2000);
        battle.AutoCastUserSkill = true;
        return battle;
    }

    [Fact]
    public void Cool_times_tick_and_the_ready_side_casts_then_waits_the_global_cool_time()
    {
        UserBattleContext battle = Battle();
        HERO_POS turn = HERO_POS.INVALID_HERO_POS;

        // After 500 ms no hero is ready. The next 500 ms brings USERHERO_1 to zero, so it casts
        // and the flags show the user side just acted.
        Assert.False(battle.DecreaseSkillCoolTimeDoCounterItemSkill(500, ref turn));
        Assert.True(battle.DecreaseSkillCoolTimeDoCounterItemSkill(500, ref turn));
        Assert.Equal(HERO_POS.USERHERO_1, turn);
        Assert.True(battle.LastAutoCastSkillWasUser);
        Assert.False(battle.BattleSkillCool.ToBeUserTurn);

        // The user's global cool time (the sheet's 2 s) now runs; the enemy casts when its hero
        // is ready.
        Assert.True(battle.DecreaseSkillCoolTimeDoCounterItemSkill(1000, ref turn));
        Assert.Equal(HERO_POS.ENEMYHERO_1, turn);
        Assert.False(battle.DecreaseSkillCoolTimeDoCounterItemSkill(500, ref turn));
    }

    [Fact]
    public void A_first_normal_turn_waits_and_a_counterattack_or_the_ultimate_item_goes_first()
    {
        UserBattleContext battle = Battle();
        HERO_POS turn = HERO_POS.INVALID_HERO_POS;
        // With a first normal turn pending for USERHERO_2, even a 5000 ms tick that empties every
        // cool time produces no cast, including the queued counterattack.
        battle.mTurnSelector.FirstNormalTurnHeroPos = HERO_POS.USERHERO_2;
        battle.RegisteredCounterAttacks.Enqueue(HERO_POS.ENEMYHERO_1);
        Assert.False(battle.DecreaseSkillCoolTimeDoCounterItemSkill(5000, ref turn));

        // Once the pending first turn is cleared, a zero tick lets the queued enemy counterattack
        // go before the requested ultimate item. The following call handles the item and clears
        // its request flag.
        battle.mTurnSelector.FirstNormalTurnHeroPos = HERO_POS.INVALID_HERO_POS;
        battle.RequestedUltimateItem = true;
        Assert.True(battle.DecreaseSkillCoolTimeDoCounterItemSkill(0, ref turn));
        Assert.Equal(HERO_POS.ENEMYHERO_1, turn);
        Assert.True(battle.DecreaseSkillCoolTimeDoCounterItemSkill(0, ref turn));
        Assert.False(battle.RequestedUltimateItem);

        // Without auto cast the user casts only the skill asked for.
        battle.AutoCastUserSkill = false;
        // The user side is marked as having cast last, and the enemy's global cool time is set far
        // beyond any tick. With auto cast off, nothing casts until a skill request is queued.
        battle.LastAutoCastSkillWasUser = true;
        battle.BattleSkillCool.EnemyGlobalCoolMilliSeconds = 99999;
        Assert.False(battle.DecreaseSkillCoolTimeDoCounterItemSkill(0, ref turn));
        battle.RequestUseSkill.RequestedHeroPos.Enqueue(HERO_POS.USERHERO_2);
        Assert.True(battle.DecreaseSkillCoolTimeDoCounterItemSkill(0, ref turn));
        Assert.Equal(HERO_POS.USERHERO_2, turn);
    }

    [Fact]
    public void The_enemy_context_keeps_the_last_stage_with_enemies()
    {
        // Only stage 3 is given an enemy, and SetLastStage then reports stage 3.
        UserBattleEnemyContext enemies = new UserBattleEnemyContext(BATTLETYPE.NORMAL_DUNGEON, 1);
        enemies.GetMapStageEnemyIdList(DataSheet.E_STAGE.E_STAGE3).Add(new StageEnemyData(1, 103, 5, HERO_POS.ENEMYHERO_1));
        enemies.SetLastStage();
        Assert.Equal(DataSheet.E_STAGE.E_STAGE3, enemies.LastStage);

        // This constructor builds a world boss battle, whose last stage comes out as stage 1.
        UserBattleEnemyContext boss = new UserBattleEnemyContext(1, 103, 50);
        boss.SetLastStage();
        Assert.Equal(DataSheet.E_STAGE.E_STAGE1, boss.LastStage);
        Assert.Equal(BATTLETYPE.WORLD_BOSS_BATTLE, boss.BattleType);
    }

    [Fact]
    public void An_invite_key_reads_back_its_server_and_user_and_a_wrong_length_is_refused()
    {
        long user; int server;
        foreach (long userKey in new[] { 1000L, 3000000000L })
        {
            // Resets the private static UserInviteKey by reflection so the second pass does not
            // start with the key the first pass left there.
            typeof(UserInviteKeyManager).GetField("UserInviteKey", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, string.Empty);
            SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserUniqueKey = userKey;
            SingletonFactory<PlayerData>.Ins().SelectedServerIndex = 7;
            string key = UserInviteKeyManager.GetUserInviteKey();

            // A user key below int.MaxValue gives a 10-character key, for example 1000. A larger
            // one, such as 3000000000, gives 16 characters. Both must read back to the same user
            // and server 7.
            Assert.Equal(userKey < int.MaxValue ? 10 : 16, key.Length);
            Assert.True(UserInviteKeyManager.IsUserInviteKeyValid(key, out user, out server));
            Assert.Equal(userKey, user);
            Assert.Equal(7, server);
            // Adding one character makes the length 11 or 17, and that is refused.
            Assert.False(UserInviteKeyManager.IsUserInviteKeyValid(key + "y", out user, out server));
        }
        // Ten characters match the short length, yet this string still fails validation.
        Assert.False(UserInviteKeyManager.IsUserInviteKeyValid("yyyyyyyyyy", out user, out server));
    }

    [Fact]
    public void Typed_characters_outside_the_sheet_ranges_are_dropped()
    {
        StringChecker checker = SingletonFactory<StringChecker>.Ins();
        // A kept character comes back unchanged, for example a Latin or Hangul letter. '!' lies
        // outside the allowed ranges and comes back as '\0'.
        Assert.Equal('a', checker.SpecialChracterCheckerForUiInput("", 0, 'a'));
        Assert.Equal('가', checker.SpecialChracterCheckerForUiInput("", 0, '가'));
        Assert.Equal('\0', checker.SpecialChracterCheckerForUiInput("", 0, '!'));
    }

    [Fact]
    public void The_current_world_boss_shows_its_state_and_entry_cool_time()
    {
        CurrentWorldBossData boss = SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss;
        boss.WorldBossTemplateId = 1;
        boss.UserTopDamagePoint = 4200;
        // The boss was last entered ten minutes ago. The remaining entry cool time near 20 minutes
        // means this boss has roughly a 30-minute entry cool time. The range leaves room for time
        // passing during the test.
        boss.LastEnterTick = DateTime.UtcNow.AddMinutes(-10).Ticks;

        boss.WorldBossStatus = E_WORLDBOSS_STATUS.E_BOSS_IN_BATTLE;
        Assert.Equal("Your best damage: 4200", boss.GetWorldBossCurrentState());
        boss.WorldBossStatus = E_WORLDBOSS_STATUS.E_BOSS_ENDED;
        Assert.Equal("The world boss can't be fought now.", boss.GetWorldBossCurrentState());
        Assert.InRange(boss.EnterRemainCoolTime.TotalMinutes, 19.5, 20.5);
    }

    [Fact]
    public void Tower_and_dungeon_helpers_read_rewards_stamina_and_stages()
    {
        DataSheet sheet = SingletonFactory<DataSheet>.Ins();
        DataSheet.TowerData tower = sheet.GetTowerData(2);
        // Tower 2 is not yet cleared, so it costs 6 stamina and shows the first-clear reward. Once
        // UserClearedMaxTowerId reaches 2, it costs 4 and shows the repeat reward.
        SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserClearedMaxTowerId = 1;
        Assert.Equal(6, tower.NeedStamina());
        Assert.Equal("First clear: 50 gems", tower.GetRewardDispName(false));
        Assert.Equal(new List<int> { 102 }, tower.GetTowerEnemyTemplateIds());
        SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserClearedMaxTowerId = 2;
        Assert.Equal(4, tower.NeedStamina());
        Assert.Equal("Again: 1,200 gold", tower.GetRewardDispName(true));

        // Gold dungeons 41 and 42 end on stages 2 and 3. The random picks must land in their
        // listed sets.
        Assert.Equal(DataSheet.E_STAGE.E_STAGE2, sheet.GetGoldDungeon(41).GetGoldDungeonLastStage());
        Assert.Equal(DataSheet.E_STAGE.E_STAGE3, sheet.GetGoldDungeon(42).GetGoldDungeonLastStage());
        Assert.Contains(sheet.GetGoldDungeon(41).GetRandomBackPrefabName(), new[] { "Art/Map/Mine1", "Art/Map/Mine2" });
        Assert.Contains(GoldDungeonDataHelper.GetRandGoldDungeon(DataSheet.E_GOLD_DUNGEON.E_GOLD_DUNGEON_01), new[] { 41, 42 });
        Assert.Equal(DataSheet.E_STAGE.E_STAGE1, sheet.GetHeroPieceDungeon(61).GetHeroPieceDungeonLastStage());
        Assert.Equal(61, HeroPieceDungeonDataHelper.GetRandHeroPieceDungeon(6));
    }

    [Fact]
    public void Shop_prices_step_up_and_a_buy_needs_the_payment_and_no_cool_time()
    {
        // Resets the engine before the test opens a popup.
        Engine.Reset();
        DataSheet.Shop stamina = SingletonFactory<DataSheet>.Ins().GetShop(303);
        // These static dictionaries persist between tests. With no entry for 303, the price uses
        // the base step of 10.
        ShopHelper.ShopLeftCount.Clear();
        ShopHelper.ShopLastBuyTick.Clear();
        Assert.Equal(10, stamina.GetPrice(false));
        Assert.Equal("10 gems", stamina.GetDisplayPriceString(false));
        // Setting 1 left moves shop 303 to the 40 price, the same value GetShopIncPrice gives for
        // 1 left.
        ShopHelper.ShopLeftCount[303] = 1;
        Assert.Equal(40, stamina.GetPrice(false));
        Assert.Equal("Gem x 40", stamina.GetPriceStringWithUnit(false));
        Assert.Equal("icon_gem", stamina.GetPriceSpriteName());
        Assert.Equal("Stamina", stamina.GetBuyWhatName());

        UserData user = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData;
        string failReason = null;
        bool ret = false;
        user.UserGem = 5;
        // 5 gems is below the price of 10, so the buy fails with the gems message. With 50 gems it
        // passes, and so does the popup check.
        ShopDataHelper.IsCanBuyWithPaymentAndPrice(ref failReason, ref ret, user, 10, DataSheet.E_RES_TYPE.ERT_STACKITEM, 9002, 303);
        Assert.False(ret);
        Assert.Equal("Not enough gems.", failReason);
        user.UserGem = 50;
        ShopDataHelper.IsCanBuyWithPaymentAndPrice(ref failReason, ref ret, user, 10, DataSheet.E_RES_TYPE.ERT_STACKITEM, 9002, 303);
        Assert.True(ret);
        Assert.True(stamina.IsCanBuy_IfNotShowPopup(false));

        // After a buy 20 minutes ago the reason reads 39 minutes and some seconds. That implies a
        // one-hour cool time for this item.
        ShopHelper.ShopLastBuyTick[303] = DateTime.UtcNow.AddMinutes(-20).Ticks;
        ShopDataHelper.IsCanBuyWithPaymentAndPrice(ref failReason, ref ret, user, 10, DataSheet.E_RES_TYPE.ERT_STACKITEM, 9002, 303);
        Assert.False(ret);
        Assert.StartsWith("Buyable again in 39:", failReason);
        Assert.False(stamina.IsCanBuy_IfNotShowPopup(false));
        // When the buy is refused, IsCanBuy_IfNotShowPopup opens a window whose Message_Label
        // carries the same reason.
        Assert.StartsWith("Buyable again in", SingletonFactory<WindowManager>.Ins().CurrentTopWindow.FindChildAndComponent<UILabel>("Message_Label").text);

        ShopHelper.ShopLastBuyTick.Clear();
        // With no cool time but 0 left, the buy fails on the daily limit instead.
        ShopHelper.ShopLeftCount[303] = 0;
        ShopDataHelper.IsCanBuyWithPaymentAndPrice(ref failReason, ref ret, user, 10, DataSheet.E_RES_TYPE.ERT_STACKITEM, 9002, 303);
        Assert.False(ret);
        Assert.Equal("None left today.", failReason);

        // VIP 2 buys stamina twice more a day, so its price steps further for the same count left.
        Assert.Equal(2, SharedFormula.GetAdditionalDailyLeftCount(2, DataSheet.E_RES_TYPE.ERT_STACKITEM, 9005));
        // With 2 extra daily buys, 3 left is priced like the first step at 1 extra (10) and like 1
        // left at 2 extra (40).
        Assert.Equal(10, SharedFormula.GetShopIncPrice(303, 1, 3));
        Assert.Equal(40, SharedFormula.GetShopIncPrice(303, 2, 3));
        ShopHelper.ShopLeftCount.Clear();
        // Before the server's count, a VIP 2 user's first buy is the first step, of 3 + 2.
        user.UserVipPoint = 100;
        Assert.Equal(5, ShopHelper.GetUserShopLeftCount(303));
        Assert.Equal(10, stamina.GetPrice(false));
        user.UserVipPoint = 0;
    }

    [Fact]
    public void Reward_sprites_and_image_text_viewer_rules()
    {
        // A stack item gets an icon path, a hero gets an empty path, and coins have no medium
        // sprite (null).
        Assert.Equal("Art/Icon/Potion", RewardSpriteDataHelper.GetRewardIconPath(DataSheet.E_RES_TYPE.ERT_STACKITEM, 5900));
        Assert.Equal("", RewardSpriteDataHelper.GetRewardIconPath(DataSheet.E_RES_TYPE.ERT_HERO, 101));
        Assert.Equal("reward_item_m", RewardSpriteDataHelper.GetMediumRewardSpriteName(DataSheet.E_RES_TYPE.ERT_HERO, 0));
        Assert.Null(RewardSpriteDataHelper.GetMediumRewardSpriteName(DataSheet.E_RES_TYPE.RT_COIN, 0));

        DataSheet sheet = SingletonFactory<DataSheet>.Ins();
        // Viewer 1 opens the NPC window and may continue to the next page. Viewer 2 opens the
        // story illustration window and may not.
        DataSheet.ImageTextViewer dialog = sheet.GetImageTextViewer(1);
        Assert.Same(UIWindowConfig.Ins.NpcUI, dialog.GetImageTextViewerWindowData());
        Assert.True(dialog.IsPossibleContinueNextImageTextView());
        DataSheet.ImageTextViewer story = sheet.GetImageTextViewer(2);
        Assert.Same(UIWindowConfig.Ins.StoryIllustUI, story.GetImageTextViewerWindowData());
        Assert.False(story.IsPossibleContinueNextImageTextView());
        Assert.True(dialog.IsPossibleInvokeEvent());
        // With the condition set to map battle end at map 12, the event is refused when the next
        // cleared map id is 5 and allowed when it is 12.
        dialog.ActionCondition = DataSheet.E_WHEN_WILL_DO.WHEN_MAP_BATTLE_END;
        dialog.ActionConditionParam = 12;
        SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.NextLastCleardMapId = 5;
        Assert.False(dialog.IsPossibleInvokeEvent());
        SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.NextLastCleardMapId = 12;
        Assert.True(dialog.IsPossibleInvokeEvent());
    }

    /// <summary>
    /// Accepts only the user-data packet event and records each payload it receives.
    /// </summary>
    class Listener : ObserverBase
    {
        public List<object> Received = new List<object>();
        public bool IsObserverEvent(E_OBSERVER_EVENT eventType) { return eventType == E_OBSERVER_EVENT.EOE_RECEIVE_USERDATA_PACKET; }
        public void UndergoObserverEvent(E_OBSERVER_EVENT eventType, ObserverEventData data) { Received.Add(data.Obj); }
    }

    [Fact]
    public void Observers_get_the_events_they_ask_for_until_detached()
    {
        ObserverManager bus = SingletonFactory<ObserverManager>.Ins();
        Listener listener = new Listener();
        // The listener is attached twice, yet the first event arrives once. The unaccepted event 0
        // and the event sent after a single detach are not recorded, so only 1 is received.
        bus.AttachObserver(listener);
        bus.AttachObserver(listener);
        bus.NotifyObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_USERDATA_PACKET, new ObserverEventData(1));
        bus.NotifyObserverEvent((E_OBSERVER_EVENT)0, new ObserverEventData(2));
        bus.DetachObserver(listener);
        bus.NotifyObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_USERDATA_PACKET, new ObserverEventData(3));
        Assert.Equal(new List<object> { 1 }, listener.Received);
    }
}
