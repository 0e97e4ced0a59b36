/*
 * Checks the client's requests and the GameServer's replies over a loopback connection, from both
 * sides: the server's recorded requests, parsed with ReadPacket, and the client's state and
 * windows after each reply. The constructor gives every test a fresh engine, data sheet and
 * default server connected at the configured address, and Dispose disconnects the client before
 * disposing the server. Tests that need other server data call Restart, which swaps in a server
 * built from edited XML and logs in again, so mServer always names the live server. Battles start
 * from world map, tower or rank windows or through EnterBattle, and FightUntil keeps pressing
 * skills until a condition holds.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The client's requests and the server's replies over loopback, through the server stand-in.
public class NetworkTests : IDisposable
{
    /// <summary>
    /// The server the client is connected to; Restart replaces it, and Dispose disposes whichever
    /// one is current.
    /// </summary>
    GameServer mServer;

    public NetworkTests()
    {
        Engine.Reset();
        Resources.RootPath = null;
        FirstInit.InitializeInOrder_DataSheet(true);
        // No lobby event is left from another test.
        SingletonFactory<PersistantFromLobby>.Ins().ShowAttendance = false;
        SingletonFactory<PersistantFromLobby>.Ins().CongratulationList.Clear();
        NpcUI.IsNpcUIOpened = false;
        EventNoticeUI.isClosed = true;
        // Without a data argument the server starts from its default data.
        mServer = new GameServer();
        DataSheet._Tree_SystemConfig._Tree_ListenGameClient listen = SingletonFactory<DataSheet>.Ins().SystemConfig.ListenGameClient;
        Assert.True(PacketHandlerProcessor.Ins().Connect(listen.ConnectServerAddrInternet, listen.ListenGameClientPort));
    }

    /// <summary>
    /// The client disconnects first, so the server isn't torn down under an open connection.
    /// </summary>
    public void Dispose()
    {
        PacketHandlerProcessor.Ins().Disconnect();
        mServer.Dispose();
    }

    /// <summary>
    /// Returns null while the named window is absent, which the tests use to see windows open and
    /// close.
    /// </summary>
    static GameObject Window(string name)
    {
        return GameObject.Find(name);
    }

    [Fact]
    public void A_saved_nickname_reaches_the_server_and_its_reply_closes_the_window()
    {
        bool closed = false;
        UserNickNameUI.ShowUserNickNameUI(() => closed = true);
        Window("InputNickNameUI").FindChildAndComponent<UIInput>("30_message_bg").value = "Hana";
        Window("InputNickNameUI").FindChild("70_OK_btn").SendMessage("OnClick");
        Assert.True(Helpers.RunUntil(() => closed));
        // LastRequest gives the last nickname request the server received, and parsing it shows
        // the typed name went out unchanged.
        Assert.Equal("Hana", new ReadPacket.CS_SAVE_USER_NICKNAME(mServer.LastRequest(PacketId.ID_CS_SAVE_USER_NICKNAME), 2).nickname);
        // A frame lets the closed window's destruction take effect before its absence is checked.
        Engine.Frame();
        Assert.Null(Window("InputNickNameUI"));

        // A name the server already has is refused: the window stays and can be used again.
        UserNickNameUI.ShowUserNickNameUI(() => closed = false);
        GameObject window = Window("InputNickNameUI");
        window.FindChildAndComponent<UIInput>("30_message_bg").value = "Hana";
        window.FindChild("70_OK_btn").SendMessage("OnClick");
        // The OK button's collider is off while the request is pending and comes back when the
        // refusal arrives, so the window can be used again.
        Assert.False(window.FindChild("70_OK_btn").GetComponent<BoxCollider>().enabled);
        Assert.True(Helpers.RunUntil(() => window.FindChild("70_OK_btn").GetComponent<BoxCollider>().enabled));
        // closed is still true because the second window's callback, which would set it false,
        // never ran.
        Assert.True(closed);
        Assert.NotNull(Window("InputNickNameUI"));
    }

    [Fact]
    public void Server_notices_open_the_notice_windows_with_their_text()
    {
        mServer.SendNotice("Patch", "New heroes.");
        Assert.True(Helpers.RunUntil(() => Window("NoticeUI") != null));
        Assert.Equal("Patch \n\n\n New heroes.", Window("NoticeUI").FindChildAndComponent<UILabel>("Notice_Label").text);
        // Closing the top window leaves the screen clear for the second notice.
        SingletonFactory<WindowManager>.Ins().CloseAndPopWindow();
        Engine.Frame();

        // The game server notice shows only while its closed flag is false.
        GameServerNoticeUI.isClosed = false;
        mServer.SendGameServerNotice("Server", "Restart at 5.", "Event", "Double gold.");
        Assert.True(Helpers.RunUntil(() => Window("NoticeUI") != null));
        Assert.Equal("Server \n\n\n Restart at 5.", Window("NoticeUI").FindChildAndComponent<UILabel>("Notice_Label").text);
        // The second title and text pair goes to the event notice's static text.
        Assert.Equal("Double gold.", EventNoticeUI.noticeContentsText);
    }

    [Fact]
    public void The_current_world_boss_comes_from_the_server()
    {
        PacketHandlerProcessor.Ins().SendToServer_GetCurrentWorldBoss();
        CurrentWorldBossData boss = SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss;
        // The flag is cleared so only a reply processed afterwards can set it again.
        boss.NeedRefreshWorldBossUI = false;
        Assert.True(Helpers.RunUntil(() => boss.NeedRefreshWorldBossUI));
        Assert.Equal(E_WORLDBOSS_STATUS.E_BOSS_IN_BATTLE, boss.WorldBossStatus);
        Assert.Equal(100000L, boss.WorldBossMaxHp);
    }

    /// <summary>
    /// Logs in from a clean state: the user data callback is cleared and a fresh UserData
    /// installed, so the wait below reads only what this login's reply fills in. The same object
    /// fetched after the send is polled until it has a nonzero unique key and a positive stack of
    /// token 5101, then returned.
    /// </summary>
    static UserData LogIn()
    {
        PacketHandlerProcessor.Ins().OnUserDataReceived = null;
        SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData = new UserData();
        PacketHandlerProcessor.Ins().SendToServer_AnonymousLogin(E_LOGIN_SERVICE_TYPE.NONE, "device");
        UserData user = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData;
        Assert.True(Helpers.RunUntil(() => user.UserUniqueKey != 0 && user.UserToken.GetStackItem(5101) > 0));
        return user;
    }

    [Fact]
    public void A_new_user_has_the_first_stage_open_and_the_admin_menus_open_all_maps_opens_every_stage_and_content()
    {
        UserData user = LogIn();
        // A new user's next map is 11, so only area 1 and its first dungeon are unlocked and the
        // world boss can't be played.
        Assert.Equal(11, user.NextLastCleardMapId);
        WorldMapUI.ShowWorldMapAreaUI();
        GameObject window = Window("WorldMapUI");
        Assert.False(window.FindChild("Area01").FindChild("Lock").activeSelf);
        Assert.True(window.FindChild("Area02").FindChild("Lock").activeSelf);
        Assert.True(window.FindChild("GoldDungeon_btn").FindChild("Lock").activeSelf);
        window.FindChild("Area01").SendMessage("OnClick");
        Assert.False(window.FindChild("Dungeon01").transform.GetChild(0).gameObject.FindChild("Lock").activeSelf);
        Assert.True(window.FindChild("Dungeon10").transform.GetChild(0).gameObject.FindChild("Lock").activeSelf);
        Assert.False(BattleTypeHelperHandler.GetBattleTypeHelper(SA.common.Datas.BattleDefine.BATTLETYPE.WORLDBOSS).UserCanPlayBattleContent(false));

        // The data sent again after the command reaches the observers (the tower's floors wait for it).
        int received = 0;
        GameObject observer = new GameObject("observer");
        // The observer counts user data packets, since the admin command's effect comes back as
        // user data sent again.
        observer.AddComponent<ObserverManagerBehavior>().AddObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_USERDATA_PACKET, (type, data) => received++);
        Assert.False(SingletonFactory<PersistantFromLobby>.Ins().canUse4xSpeed);
        user.UserVipPoint = 100; // VIP 2: the 4x battle speed
        PacketHandlerProcessor.Ins().SendToServer_CS_ADMINCOMMAND(ADMINCOMMAND.TG_CS_OPENALLMAPS, 0, 0);
        // Waiting for exactly one receipt ties the checks below to the data sent after the
        // command.
        Assert.True(Helpers.RunUntil(() => received == 1));
        Assert.True(SingletonFactory<PersistantFromLobby>.Ins().canUse4xSpeed);
        // After the command the last cleared map is 30, and the next map puts the user in area 2;
        // the world boss then opens as well.
        Assert.Equal(30, user.LastClearedMapId);
        Assert.Equal(2, user.GetAreaNumberFromNextLastClearMapId());
        Assert.True(BattleTypeHelperHandler.GetBattleTypeHelper(SA.common.Datas.BattleDefine.BATTLETYPE.WORLDBOSS).UserCanPlayBattleContent(false));
    }

    [Fact]
    public void A_stage_entered_from_the_world_map_loads_its_battle_a_skill_hits_and_cools_and_the_last_fall_ends_it_opening_the_next_stage_and_its_page()
    {
        // The lobby gets pages 2 (after map 2) and 6 (after map 11) with a congratulation; the
        // user has attended today.
        Program.RegisterScenes();
        // Restart removes both notices, renumbers page 1 to 2 and marks today as attended, so the
        // lobby shows only the congratulation and the later talk.
        UserData user = Restart(root =>
        {
            foreach (string name in new[] { "Notice", "GameServerNotice" }) root.RemoveChild(root[name]);
            ((System.Xml.XmlElement)root.SelectSingleNode("ImageTextView[@viewId='1']")).SetAttribute("viewId", "2");
            root["User"].SetAttribute("lastAttendedDay", DateTime.Today.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
        });
        Application.LoadLevel((int)SCENE_NO.SCENE_LOBBY);
        Assert.True(Helpers.RunUntil(() => Window("CongratulationUI") != null));
        Window("CongratulationUI").FindChild("OK_btn").SendMessage("OnClick");
        // The play guide id is cleared so entering the stage doesn't start a guide.
        SingletonFactory<PersistantFromLobby>.Ins().UserSelected_PlayGuideId = 0;
        WorldMapUI.ShowWorldMapAreaUI();
        Window("WorldMapUI").FindChild("Area01").SendMessage("OnClick");
        // The first child of Dungeon01 is the stage button, whose Enter_btn starts the battle.
        GameObject stage = Window("WorldMapUI").FindChild("Dungeon01").transform.GetChild(0).gameObject;
        stage.SendMessage("OnClick");
        stage.FindChild("Enter_btn").SendMessage("OnClick");

        // The user's deck heroes each have a panel with their skills; the map has one stage.
        Assert.True(Helpers.RunUntil(() => GameObject.Find("BattleStage/BattleMainUI(Clone)/UserInfoGrid/USERHERO_2") != null && SingletonFactory<BattleHeroDataManager>.Ins().GetHero(HERO_POS.ENEMYHERO_1) != null));
        Assert.True(Helpers.RunUntil(() => mServer.LastRequest(PacketId.ID_CS_BATTLESTAGE_BEGIN) != null));
        GameObject knight = GameObject.Find("BattleStage/BattleMainUI(Clone)/UserInfoGrid/USERHERO_1");
        Assert.True(knight.activeSelf);
        Assert.Equal("skill_slash", knight.FindChild("fever_skill").FindChildAndComponent<UISprite>("Icon_Sprite").spriteName);
        Assert.Equal("stagecheck02", GameObject.Find("StageCounter").FindChildAndComponent<UISprite>("Stage1").spriteName);

        // The Knight's skill (attack 120 x 150%) hits the Rogue (300 HP); the skill cools down, then is ready again.
        GameObject rogue = SingletonFactory<BattleHeroDataManager>.Ins().GetHero(HERO_POS.ENEMYHERO_1);
        GameObject skill = knight.FindChild("base_skill");
        // The stopwatch starts before the first skill so the later check covers the whole wait
        // through the server's cooldown.
        System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
        skill.SendMessage("OnClick");
        // 120 x 150% = 180 damage, shown as floating text, leaves the Rogue 300 - 180 = 120 HP.
        Assert.True(Helpers.RunUntil(() => rogue.GetComponentsInChildren<FloatingText>().Any(text => text.Text == "180")));
        Assert.Equal(120, SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(HERO_POS.ENEMYHERO_1));
        Assert.False(skill.FindChild("Ready").activeSelf);
        Assert.True(Helpers.RunUntil(() => skill.FindChild("Ready").activeSelf));

        // Its second skill, asked for while the Knight cools down (3 s on the server), is cast
        // when that ends and fells the Rogue, which has struck the Knight meanwhile: the battle
        // ends, the lobby opens with the map's money, the next stage and three stars.
        knight.FindChild("fever_skill").SendMessage("OnClick");
        Assert.True(Helpers.RunUntil(() => SingletonFactory<BattleHeroDataManager>.Ins().IsHeroDead(HERO_POS.ENEMYHERO_1), 8000));
        // At least 2900 ms must pass, so the second skill couldn't be cast before the 3 s cooldown
        // ended.
        Assert.True(watch.ElapsedMilliseconds >= 2900);
        Assert.True(SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(HERO_POS.USERHERO_1) < SingletonFactory<BattleHeroDataManager>.Ins().GetMaxHp(HERO_POS.USERHERO_1));
        Assert.True(Helpers.RunUntil(() => Application.loadedLevel == (int)SCENE_NO.SCENE_LOBBY));
        // Clearing map 11 makes 12 the next map and brings the money to 1100.
        Assert.True(Helpers.RunUntil(() => user.NextLastCleardMapId == 12 && user.UserMoney == 1100));
        Assert.Equal(3, user.GetClearMapScore(SA.common.Datas.BattleDefine.BATTLETYPE.NORMAL_DUNGEON, 11));
        // Page 6 shows; page 2 waits.
        Assert.True(Helpers.RunUntil(() => Window("NpcUI") != null));
        // Of the two queued pages, only page 6's line shows here.
        Assert.Equal("Well fought! The next map is open.", Window("NpcUI").FindChildAndComponent<UILabel>("Script_Label").text);
    }

    // The server stand-in started again with its data changed, and the client logged in.
    UserData Restart(Action<System.Xml.XmlElement> change)
    {
        PacketHandlerProcessor.Ins().Disconnect();
        mServer.Dispose();
        mServer = new GameServer(Helpers.ServerData(change));
        Assert.True(PacketHandlerProcessor.Ins().Connect(SingletonFactory<DataSheet>.Ins().SystemConfig.ListenGameClient.ConnectServerAddrInternet, mServer.Port));
        return LogIn();
    }

    static void EnterBattle(SA.common.Datas.BattleDefine.BATTLETYPE battleType, int mapId)
    {
        // Loads the battle scene directly, skipping the world map: the play guide events and id
        // are cleared and the battle type and map id set on the shared singleton the battle reads,
        // then it waits for the first hero's panel.
        Program.RegisterScenes();
        SingletonFactory<PlayGuideEventManager>.Ins().Clear();
        SingletonFactory<PersistantFromLobby>.Ins().UserSelected_PlayGuideId = 0;
        SingletonFactory<PersistantFromLobby>.Ins().UserSelected_BattleType = battleType;
        SingletonFactory<PersistantFromLobby>.Ins().UserSelected_MapId = mapId;
        Application.LoadLevel((int)SCENE_NO.SCENE_BATTLE);
        Assert.True(Helpers.RunUntil(() => GameObject.Find("BattleStage/BattleMainUI(Clone)/UserInfoGrid/USERHERO_1") != null));
    }

    // Both heroes' first skills clicked every 30 frames until the condition holds.
    static bool FightUntil(Func<bool> condition)
    {
        return Helpers.RunUntil(() =>
        {
            if (Time.frameCount % 30 == 0)
                foreach (string hero in new[] { "USERHERO_1", "USERHERO_2" })
                    GameObject.Find("BattleStage/BattleMainUI(Clone)/UserInfoGrid/" + hero + "/base_skill").SendMessage("OnClick");
            return condition();
        }, 15000);
    }

    [Fact]
    public void The_stages_of_a_map_follow_one_another_with_their_enemies_and_a_weak_deck_loses()
    {
        // Clearing map 11 lets map 12 be entered.
        Restart(root => root["User"].SetAttribute("clearedLastMapId", "11"));
        EnterBattle(SA.common.Datas.BattleDefine.BATTLETYPE.NORMAL_DUNGEON, 12);
        // Stage 2's marker changes from stagecheck01 to stagecheck02 once stage 1 is won.
        Assert.Equal("stagecheck01", GameObject.Find("StageCounter").FindChildAndComponent<UISprite>("Stage2").spriteName);
        // The Rogue falls to two casts; stage 2's Priest and Rogue spawn with their HP (150).
        Assert.True(FightUntil(() => SingletonFactory<BattleHeroDataManager>.Ins().GetMaxHp(HERO_POS.ENEMYHERO_2) == 150));
        Assert.Equal("stagecheck02", GameObject.Find("StageCounter").FindChildAndComponent<UISprite>("Stage2").spriteName);
        Assert.Equal("Rogue(Clone)", SingletonFactory<BattleHeroDataManager>.Ins().GetHero(HERO_POS.ENEMYHERO_2).name);
        Assert.Equal(150, SingletonFactory<BattleHeroDataManager>.Ins().GetCurHpIfExist(HERO_POS.ENEMYHERO_1));

        // Map 30's Knight (attack 900) fells both heroes: the lose view opens the guide, whose
        // close leads to the lobby.
        Restart(root => root["User"].SetAttribute("clearedLastMapId", "29"));
        EnterBattle(SA.common.Datas.BattleDefine.BATTLETYPE.NORMAL_DUNGEON, 30);
        Assert.True(Helpers.RunUntil(() => GameObject.Find("GuideUI") != null, 15000));
        GameObject.Find("GuideUI").FindChild("Close_btn").SendMessage("OnClick");
        Assert.True(Helpers.RunUntil(() => Application.loadedLevel == (int)SCENE_NO.SCENE_LOBBY));
    }

    // Map 11 takes 2 of the user's 3 stamina; a second entry can't be paid and ends at once as a loss.
    [Fact]
    public void A_map_takes_its_stamina_and_a_user_without_it_cant_fight_it()
    {
        Restart(root => root["User"].SetAttribute("stamina", "3"));
        EnterBattle(SA.common.Datas.BattleDefine.BATTLETYPE.NORMAL_DUNGEON, 11);
        // The second load enters the battle again straight from the battle scene; with 1 stamina
        // left it can't be paid and ends as a loss showing the guide.
        Application.LoadLevel((int)SCENE_NO.SCENE_BATTLE);
        Assert.True(Helpers.RunUntil(() => GameObject.Find("GuideUI") != null));
    }

    [Fact]
    public void The_world_boss_battle_records_its_damage_the_best_the_entry_its_reward_and_the_new_rank()
    {
        // Jun's best (200) is below the damage this battle deals (300).
        UserData user = Restart(root => { root["WorldBoss"].SetAttribute("currentHp", "300"); ((System.Xml.XmlElement)root.SelectSingleNode("WorldBossRank[@dispName='Jun']")).SetAttribute("damagePoint", "200"); });
        // The current boss is fetched before the battle starts.
        PacketHandlerProcessor.Ins().SendToServer_GetCurrentWorldBoss();
        EnterBattle(SA.common.Datas.BattleDefine.BATTLETYPE.WORLDBOSS, 0);
        Assert.True(FightUntil(() => GameObject.Find("WorldBossBattleRewardUI") != null));
        GameObject result = GameObject.Find("WorldBossBattleRewardUI");
        Assert.Equal(new[] { "2", "300", "300" }, new[] { "02_Reward_Top_Score", "03_User_Ticket", "04_Reward_Money" }.Select(name => result.FindChildAndComponent<UILabel>(name).text));
        Assert.Equal("You struck the last blow!", result.FindChild("11_Sprite (leather_frame)").FindChildAndComponent<UILabel>("explain_Label").text);
        Assert.Equal("Gem x 10", result.FindChildAndComponent<UILabel>("Reward_Label").text);
        // The 10 gems from the result window bring the user to 60.
        Assert.True(Helpers.RunUntil(() => user.UserGem == 60));

        WorldBossRankUI.ShowWorldBossRankUI();
        Transform rows = Window("WorldBossRankUI").FindChild("RankGrid").transform;
        Assert.True(Helpers.RunUntil(() => rows.childCount == 3));
        // The new damage of 300 moves the user into the second row, above the entry whose best was
        // 200.
        Assert.Equal(new[] { "Hana", "You", "Jun" }, new[] { 0, 1, 2 }.Select(row => rows.GetChild(row).gameObject.FindChildAndComponent<UILabel>("101_Label_Name").text));
        Assert.Equal("300", rows.GetChild(1).gameObject.FindChildAndComponent<UILabel>("100_Label_Score").text);
        // Each row shows its leader's thumbnail (heroes 103, 101, 101).
        Assert.All(new[] { 0, 1, 2 }, row => Assert.NotNull(rows.GetChild(row).gameObject.FindChildAndComponent<UITexture>("HeroThumnail").mainTexture));
    }

    // Kind 1 of the gold dungeon (the Gold mine or the Deep gold mine: 4 or 6 stamina of 6) and
    // group 1 of the hero piece dungeon (Squire's trial: a ticket of 1), entered from the world map:
    // their own enemies (HP 100 and 150), a clear opens the next one, and the cost is taken: a
    // second entry the user can't pay for ends at once.
    [Theory]
    [InlineData(SA.common.Datas.BattleDefine.BATTLETYPE.GOLD_DUNGEON, "stamina", "6", 100)]
    [InlineData(SA.common.Datas.BattleDefine.BATTLETYPE.HERO_PIECE_DUNGEON, "heroPieceDungeonTicket", "1", 150)]
    public void A_dungeon_entered_from_the_world_map_fights_its_own_enemies_takes_its_cost_and_its_clear_opens_the_next(SA.common.Datas.BattleDefine.BATTLETYPE battleType, string cost, string amount, int enemyHp)
    {
        Program.RegisterScenes();
        // Each case writes its own cost attribute and amount into the user's data, with map 15
        // cleared.
        UserData user = Restart(root => { root["User"].SetAttribute("clearedLastMapId", "15"); root["User"].SetAttribute(cost, amount); });
        SingletonFactory<PersistantFromLobby>.Ins().UserSelected_PlayGuideId = 0;
        bool isGold = battleType == SA.common.Datas.BattleDefine.BATTLETYPE.GOLD_DUNGEON;
        // Reopens the matching window if it is absent, as after the return to the lobby scene, and
        // returns the first child of DungeonNN; {0:00} turns 1 into Dungeon01.
        Func<int, GameObject> dungeon = number =>
        {
            if (Window("WorldMapUI") == null)
                if (isGold) WorldMapUI.ShowGoldDungeonUI(); else WorldMapUI.ShowHeroPieceDungeonUI(1);
            return Window("WorldMapUI").FindChild(string.Format("Dungeon{0:00}", number)).transform.GetChild(0).gameObject;
        };
        dungeon(1).SendMessage("OnClick");
        dungeon(1).FindChild("Enter_btn").SendMessage("OnClick");
        Assert.True(Helpers.RunUntil(() => SingletonFactory<BattleHeroDataManager>.Ins().GetMaxHp(HERO_POS.ENEMYHERO_1) == enemyHp));
        // The gold case waits on the cleared dungeon type, the hero piece case on the cleared
        // group id.
        Assert.True(FightUntil(() => (isGold ? user.UserClearedLastGoldDungeonType : user.UserClearedLastHeroPieceDungeonGroupId) == 1));
        Assert.True(Helpers.RunUntil(() => Application.loadedLevel == (int)SCENE_NO.SCENE_LOBBY));
        Assert.False(dungeon(2).FindChild("Lock").activeSelf);

        // The first entry used the cost up, so the second ends at once as a loss.
        dungeon(1).SendMessage("OnClick");
        dungeon(1).FindChild("Enter_btn").SendMessage("OnClick");
        Assert.True(Helpers.RunUntil(() => GameObject.Find("GuideUI") != null));
    }

    // The tower opens with the next floor selected and the data's best friends on their floors; a
    // tap selects a floor with its stamina and reward, a closed one can't be entered; floor 1's
    // battle fights its own enemy (HP 300) and its clear opens floor 2.
    [Fact]
    public void A_tapped_tower_floor_shows_its_cost_and_reward_and_its_clear_opens_the_next_floor()
    {
        Program.RegisterScenes();
        UserData user = Restart(root => root["User"].SetAttribute("clearedLastMapId", "15"));
        SingletonFactory<PersistantFromLobby>.Ins().UserSelected_PlayGuideId = 0;
        // The friend list arrives after login; waiting for best friend 78 makes the floor grids
        // below reflect it.
        Assert.True(Helpers.RunUntil(() => SingletonFactory<PersistantFromLobby>.Ins().UserFriends.IsBestFriend(78)));
        TowerUI.ShowTowerUI();
        GameObject window = Window("TowerUI");
        // {0:000} turns 2 into Floor 002.
        Func<int, GameObject> floor = id => window.FindChild(string.Format("Floor {0:000}", id));
        Func<string, string> label = name => window.FindChildAndComponent<UILabel>(name).text;
        Assert.Equal(new[] { 1, 1, 0 }, new[] { 1, 2, 3 }.Select(id => floor(id).FindChild("friend_Grid").transform.childCount));
        Assert.Equal(new[] { true, false, false }, new[] { 1, 2, 3 }.Select(id => floor(id).FindChild("floor_selected").activeSelf));
        floor(2).SendMessage("OnClick");
        Assert.Equal(new[] { false, true, false }, new[] { 1, 2, 3 }.Select(id => floor(id).FindChild("floor_selected").activeSelf));
        Assert.Equal(new[] { "6", "First clear: 50 gems" }, new[] { label("NeedStamina_Label"), label("RewardDisp_Label") });
        // Floor 2 isn't open yet, so Enter doesn't load the battle scene.
        window.FindChild("BattleEnter_btn").SendMessage("OnClick");
        Engine.Frame();
        Assert.NotEqual((int)SCENE_NO.SCENE_BATTLE, Application.loadedLevel);

        floor(1).SendMessage("OnClick");
        Assert.Equal("5", label("NeedStamina_Label"));
        window.FindChild("BattleEnter_btn").SendMessage("OnClick");
        Assert.True(Helpers.RunUntil(() => SingletonFactory<BattleHeroDataManager>.Ins().GetMaxHp(HERO_POS.ENEMYHERO_1) == 300));
        Assert.True(FightUntil(() => user.UserClearedLastTowerId == 1));
        // The user's 100 gems are the starting amount plus the first clear's 50.
        Assert.Equal(100, user.UserGem); // the first clear's 50 gems
        Assert.True(Helpers.RunUntil(() => Application.loadedLevel == (int)SCENE_NO.SCENE_LOBBY));
        TowerUI.ShowTowerUI();
        window = Window("TowerUI");
        Assert.True(floor(2).FindChild("floor_opened").activeSelf && floor(2).FindChild("floor_selected").activeSelf);
        // Once cleared, floor 1's reward reads Gold.
        Assert.Equal("Gold", floor(1).FindChildAndComponent<UILabel>("Reward_Label").text);
    }

    [Fact]
    public void Crafting_a_hero_takes_its_pieces_and_a_second_without_pieces_is_refused()
    {
        LogIn();
        ExchangeItemOrHeroUI.ShowExchangeItemOrHeroUI(ExchangeItemOrHeroUI.E_ITEM_OR_HERO_TAB.E_HERO_TAB);
        GameObject row = Window("ExchangeItemOrHeroUI").FindChild("HeroListUI");
        UILabel progress = row.FindChildAndComponent<UILabel>("makeProgress_Label");
        // 30/30 pieces exactly cover one hero; making it leaves 0/30, a third hero in the list and
        // the make button off.
        Assert.Equal("30/30", progress.text);
        row.FindChild("make_Button").SendMessage("OnClick");
        Assert.True(Helpers.RunUntil(() => progress.text == "0/30"));
        Assert.Equal(3, SingletonFactory<PersistantFromLobby>.Ins().UserHeroList.Count);
        Assert.False(row.FindChild("make_Button").GetComponent<BoxCollider>().enabled);

        // The request is sent directly, past the disabled button, so the server's refusal shows as
        // a popup.
        PacketHandlerProcessor.Ins().SendToServer_CS_MAKING_HERO(1);
        Assert.True(Helpers.RunUntil(() => Window("PopupUI") != null));
        Assert.Equal("Not enough pieces.", Window("PopupUI").FindChildAndComponent<UILabel>("Message_Label").text);
    }

    [Fact]
    public void The_world_boss_rank_window_lists_the_ranking_and_the_entry_rewards_and_its_battle_button_goes_on()
    {
        Program.RegisterScenes();
        // A blank UserData, without logging in, is enough for the rank window and its Battle
        // button.
        SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData = new UserData();
        PacketHandlerProcessor.Ins().SendToServer_GetCurrentWorldBoss();
        Assert.True(Helpers.RunUntil(() => SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss.WorldBossStatus == E_WORLDBOSS_STATUS.E_BOSS_IN_BATTLE));
        WorldBossRankUI.ShowWorldBossRankUI();
        GameObject window = Window("WorldBossRankUI");
        Assert.True(Helpers.RunUntil(() => window.FindChild("RankGrid").transform.childCount == 3));
        Assert.Equal("Jun", window.FindChild("RankGrid").transform.GetChild(1).gameObject.FindChildAndComponent<UILabel>("101_Label_Name").text);
        Assert.Equal(new[] { "1 entries", "3 entries" }, new[] { 0, 1 }.Select(i => window.FindChild("RewardGrid").transform.GetChild(i).gameObject.FindChildAndComponent<UILabel>("number_Label").text));
        // The Battle button loads the battle scene with the world boss as the selected battle
        // type.
        window.FindChild("Battle_btn").SendMessage("OnClick");
        Engine.Frame();
        Assert.Equal((int)SCENE_NO.SCENE_BATTLE, Application.loadedLevel);
        Assert.Equal(SA.common.Datas.BattleDefine.BATTLETYPE.WORLDBOSS, SingletonFactory<PersistantFromLobby>.Ins().UserSelected_BattleType);
    }

    [Fact]
    public void Options_load_and_save_their_prefs_apply_their_settings_and_send_the_push_flags()
    {
        // Never saved: the OptionConfig values take effect at start (screen kept on, effects off).
        PlayerPrefs.DeleteAll();
        // The sleep timeout starts at the system setting so the change GameOption makes is
        // visible.
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
        // The config's default is switched off only while this GameOption is built and restored
        // right after, so later instances see the normal default.
        OptionConfig.Ins.InitEffectSoundOn = false;
        new GameOption();
        OptionConfig.Ins.InitEffectSoundOn = true;
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.True(SoundHelper.Ins().IsMute);

        // With EFO saved as 1 and SMO as 0, the next GameOption reads effect sound on and screen
        // maintain off.
        PlayerPrefs.SetInt("EFO", 1);
        PlayerPrefs.SetInt("SMO", 0);
        SoundHelper.Ins().IsMute = false;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        GameOption option = new GameOption();
        Assert.True(option.IsEffectSoundOn);
        Assert.True(option.IsBackgroundSoundOn); // never saved: the OptionConfig value
        Assert.False(SoundHelper.Ins().IsMute);
        Assert.False(option.ScreenMaintainOn);
        Assert.Equal(SleepTimeout.SystemSetting, Screen.sleepTimeout);
        // Each setter applies its effect at once and saves its pref: screen maintain sets the
        // sleep timeout, effect sound sets the mute.
        option.ScreenMaintainOn = true;
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal(1, PlayerPrefs.GetInt("SMO", 0));
        option.IsEffectSoundOn = false;
        Assert.True(SoundHelper.Ins().IsMute);
        Assert.Equal(0, PlayerPrefs.GetInt("EFO", 1));
        option.ScreenMaintainOn = false;
        Assert.Equal(SleepTimeout.SystemSetting, Screen.sleepTimeout);
        // FPS_MAX sets the target frame rate to the config's high value.
        option.SetTargetFrameRate(GameOption.E_TARGET_FPS.FPS_MAX);
        Assert.Equal(OptionConfig.Ins.FPS_HIGH_VALUE, Application.targetFrameRate);
        // A new instance reads the EFO value saved above.
        Assert.True(new GameOption().IsEffectSoundOn == false);

        // Setting a push flag sends the options to the server, which records both push flags.
        option.IsNightPushOn = true;
        Assert.True(Helpers.RunUntil(() => mServer.LastRequest(PacketId.ID_CS_SAVE_OPTION) != null));
        ReadPacket.CS_SAVE_OPTION saved = new ReadPacket.CS_SAVE_OPTION(mServer.LastRequest(PacketId.ID_CS_SAVE_OPTION), 2);
        Assert.True(saved.nightTimeMessage);
        Assert.Equal(OptionConfig.Ins.InitEventPushOn, saved.serverPush);
        // The mute is shared, so it is undone for the tests that follow.
        SoundHelper.Ins().IsMute = false;
    }

    /// <summary>
    /// Waits until exactly count admin commands have reached the server, then parses the last, so
    /// each call reads the new command and not an earlier one.
    /// </summary>
    static ReadPacket.CS_ADMINCOMMAND LastAdminCommand(GameServer server, int count)
    {
        Assert.True(Helpers.RunUntil(() => server.Received.FindAll(r => r.Key == PacketId.ID_CS_ADMINCOMMAND).Count == count));
        return new ReadPacket.CS_ADMINCOMMAND(server.LastRequest(PacketId.ID_CS_ADMINCOMMAND), 2);
    }

    [Fact]
    public void Admin_menu_entries_toggle_their_flags_and_send_their_commands()
    {
        OptionUI.ShowOptionUI();
        GameObject menu = Window("OptionUI");
        UILabel messages = menu.FindChildAndComponent<UILabel>("OptionSelect_ViewAllMessages");
        // The entry's label switches with the flag, to View All Messages once it is on.
        Assert.Equal("View Chatting", messages.text);
        messages.gameObject.SendMessage("OnClick");
        Assert.True(SingletonFactory<PersistantFromLobby>.Ins().BHSOption.VIEW_ALL_MESSAGES);
        Assert.Equal("View All Messages", messages.text);

        menu.FindChild("OptionSelect_OpenAllMaps").SendMessage("OnClick");
        Assert.Equal(ADMINCOMMAND.TG_CS_OPENALLMAPS, LastAdminCommand(mServer, 1).adminCommand);

        // This entry closes the options menu and opens the ChannelUI picker; the picked channel
        // becomes the command's first int argument.
        menu.FindChild("OptionSelect_SetItemEnchantNo").SendMessage("OnClick");
        Engine.Frame();
        Assert.Null(Window("OptionUI"));
        GameObject picker = Window("ChannelUI");
        Assert.Equal("set item enchantNo", picker.FindChildAndComponent<UILabel>("Title_Label").text);
        picker.FindChild("Channel_7").SendMessage("OnClick");
        ReadPacket.CS_ADMINCOMMAND enchant = LastAdminCommand(mServer, 2);
        Assert.Equal(ADMINCOMMAND.ADMINCOMMAND_SETITEMENCHANTNO, enchant.adminCommand);
        Assert.Equal(7, enchant.commandArgInt1);
        // The flag is reset so other tests don't see it.
        SingletonFactory<PersistantFromLobby>.Ins().BHSOption.VIEW_ALL_MESSAGES = false;
    }

    [Fact]
    public void Guest_and_sdk_logins_call_back_with_their_result()
    {
        UserAccountHelper account = SingletonFactory<UserAccountHelper>.Ins();
        string result = null;
        account.StartGuestLogin((what, ok, credential) => result = what + ":" + ok + ":" + credential);
        // The guest login calls back at once with the device's number as its credential.
        Assert.Equal("LOGIN_GUEST:True:" + PhoneCID.DevicePhoneNumber, result);

        account.StartGooglePlusLogin((what, ok, credential) => result = what + ":" + ok);
        Assert.Equal("LOGIN_GOOGLE_PLUS:True", result);

        result = null;
        int asked = GameProxy.LoginRequests;
        account.StartUCLogin((what, ok, credential) => result = what + ":" + credential);
        // Off Android the UC login sends no request; with the platform briefly set to Android it
        // sends one, and the platform is then restored.
        Assert.Equal(asked, GameProxy.LoginRequests);
        Application.platform = RuntimePlatform.Android;
        account.StartUCLogin((what, ok, credential) => result = what + ":" + credential);
        Application.platform = RuntimePlatform.LinuxPlayer;
        Assert.Equal(asked + 1, GameProxy.LoginRequests);
        // The UC result comes only through the listener's OnLoginSuccess, which passes the
        // channel's token on.
        Assert.Null(result);
        new UserListenerImpl().OnLoginSuccess(new ChannelUser { ChannelType = "UC", Token = "tok" });
        Assert.Equal("LOGIN_UC:tok", result);
    }

    [Fact]
    public void A_heros_skill_button_cools_down_sends_the_skill_on_click_and_follows_death_and_revival()
    {
        new GameObject("BattleStage").AddComponent<BattleStageManager>();
        SingletonFactory<PersistantFromLobby>.Ins().UserSelected_BattleType = SA.common.Datas.BattleDefine.BATTLETYPE.NORMAL_DUNGEON;
        // The hero panel reads USERHERO_2's HP from this manager, so the hero starts at 100 of
        // 100.
        SingletonFactory<BattleHeroDataManager>.Ins().setHeroHpInfo(HERO_POS.USERHERO_2, 100, 100);
        GameObject panel = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Art/UI/Battle/UserInfo"));
        UserInfo info = panel.GetComponent<UserInfo>();
        info.UserInfo_HeroPos = HERO_POS.USERHERO_2;
        Engine.Frame();
        // After one frame and before any skill is set, the panel stays inactive.
        Assert.False(panel.activeSelf);
        info.SetHeroInitSkillId(7002, 0, 0);
        GameObject skill = panel.FindChild("base_skill");
        Assert.Equal("skill_slash", skill.FindChildAndComponent<UISprite>("Icon_Sprite").spriteName);
        info.SetHeroLeftSkillCooltime(7002, 1000);
        Engine.Frame();
        Assert.False(skill.FindChild("Ready").activeSelf);
        // One frame into the 1000 cooldown the slider reads between 0.5 and 1, and Ready stays off
        // until the cooldown ends.
        Assert.InRange(skill.FindChildAndComponent<UISlider>("CoolTime_Slider").value, 0.5f, 1f);
        Assert.True(Helpers.RunUntil(() => skill.FindChild("Ready").activeSelf, 3000));

        skill.SendMessage("OnClick");
        // The click sends the hero's position and skill id, and Blink shows.
        Assert.True(Helpers.RunUntil(() => mServer.LastRequest(PacketId.ID_CS_HERO_REQUESTUSESKILL) != null));
        ReadPacket.CS_HERO_REQUESTUSESKILL request = new ReadPacket.CS_HERO_REQUESTUSESKILL(mServer.LastRequest(PacketId.ID_CS_HERO_REQUESTUSESKILL), 2);
        Assert.Equal((int)HERO_POS.USERHERO_2, request.heroPos);
        Assert.Equal(7002, request.skillTemplateId);
        Assert.True(skill.FindChild("Blink").activeSelf);

        // With HP set to 0, SetDead disables the button and hides Blink, and Ready stays off after
        // the next frame.
        SingletonFactory<BattleHeroDataManager>.Ins().setHeroHpInfo(HERO_POS.USERHERO_2, 0, 100);
        info.SetDead();
        Assert.True(skill.FindChild("Disable").activeSelf);
        Assert.False(skill.GetComponent<BoxCollider>().enabled);
        Assert.False(skill.FindChild("Blink").activeSelf);
        Engine.Frame();
        Assert.False(skill.FindChild("Ready").activeSelf);
        // Revival with 40 HP turns the collider back on, and Ready shows again after one frame.
        SingletonFactory<BattleHeroDataManager>.Ins().setHeroHpInfo(HERO_POS.USERHERO_2, 40, 100);
        info.SetRevive();
        Assert.True(skill.GetComponent<BoxCollider>().enabled);
        Engine.Frame();
        Assert.True(skill.FindChild("Ready").activeSelf);
    }
}
