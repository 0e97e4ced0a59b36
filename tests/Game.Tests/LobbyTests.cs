/*
 * Drives the lobby scene through the engine's frame loop and checks what the player sees and
 * triggers there. Most tests enter the lobby by loading its scene and stepping frames, then press
 * buttons by sending OnClick to named child objects and poll with Helpers.RunUntil until windows
 * open or close. The constructor resets the engine, reloads the data sheet and clears player prefs
 * and the shared PersistantFromLobby singleton, so no attendance, congratulation, event notice or
 * NPC window carries over between tests. Tests that need server replies start a GameServer,
 * connect PacketHandlerProcessor to the configured port and disconnect before the using block
 * disposes the server. Windows are looked up by name with GameObject.Find, so a window's presence
 * or absence is what the assertions read.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The lobby scene as host/Player registers it: its view, buttons, top bar, entry events and the
// tutorial's indication.
public class LobbyTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this reset runs before each one. The
    /// singleton fields set here make the lobby open with no attendance window, no queued
    /// congratulation and no event notice; tests that want those windows turn them back on or start
    /// a server that sends them.
    /// </summary>
    public LobbyTests()
    {
        Engine.Reset();
        Resources.RootPath = null;
        FirstInit.InitializeInOrder_DataSheet(true);
        PlayerPrefs.DeleteAll();
        PersistantFromLobby lobby = SingletonFactory<PersistantFromLobby>.Ins();
        lobby.ShowAttendance = false;
        lobby.CongratulationList.Clear();
        lobby.UserAttendType = DataSheet.E_ATTENDANCE_TYPE.EATT_NORMAL;
        lobby.UserAttendanceDay = 1;
        EventNoticeUI.isClosed = true;
        NpcUI.IsNpcUIOpened = false;
        // Registers the scenes that Application.LoadLevel reaches by SCENE_NO number in
        // EnterLobby.
        Program.RegisterScenes();
    }

    /// <summary>
    /// Loads the lobby by its scene number and steps two frames before looking up LobbyUI;
    /// GameObject.Find returns null if the object is absent. Calling it a second time loads the
    /// scene again, which the second test relies on.
    /// </summary>
    static GameObject EnterLobby()
    {
        Application.LoadLevel((int)SCENE_NO.SCENE_LOBBY);
        Engine.Frame();
        Engine.Frame();
        return GameObject.Find("LobbyUI");
    }

    static void Click(GameObject button)
    {
        // Asserting first makes a missing button fail with a clear assertion instead of a
        // NullReferenceException from SendMessage.
        Assert.NotNull(button);
        button.SendMessage("OnClick");
    }

    [Fact]
    public void The_lobby_refreshes_its_new_markers_and_its_top_bar_follows_the_window_and_goes_back()
    {
        GameObject lobby = EnterLobby();
        GameObject shop = lobby.FindChild("19-20_lobby_shop");
        GameObject dailyShop = lobby.FindChild("19-20_lobby_Dailyshop");
        // The daily shop's New marker is expected to clear on its own, while the shop's marker
        // stays up until the shop itself is clicked.
        Assert.True(Helpers.RunUntil(() => !dailyShop.FindChild("New").activeSelf));
        Assert.True(shop.FindChild("New").activeSelf);
        Click(shop);
        // The shop's marker is given the larger limit of 2000 to clear after the click.
        Assert.True(Helpers.RunUntil(() => !shop.FindChild("New").activeSelf, 2000));

        GameObject back = lobby.FindChild("1_back_btn");
        // The back button is hidden in the plain lobby and appears only while a window such as
        // OptionUI is open; the top bar title switches between Lobby and Options with it.
        Assert.False(back.activeSelf);
        Click(lobby.FindChild("2_option_btn"));
        Assert.NotNull(GameObject.Find("OptionUI"));
        Assert.Equal("Options", lobby.FindChildAndComponent<UILabel>("Label_menu").text);
        Assert.True(back.activeSelf);
        Click(back);
        Assert.True(Helpers.RunUntil(() => GameObject.Find("OptionUI") == null));
        Assert.False(back.activeSelf);
        Assert.Equal("Lobby", lobby.FindChildAndComponent<UILabel>("Label_menu").text);

        // The extra character reacts to a tap on its pelvis, then stands idle again.
        GameObject extra = lobby.FindChild("ExtraCharacter");
        CharacterController controller = extra.FindChildAndComponent<CharacterController>("Bip01 Pelvis");
        // The tap collider's height comes from LobbyConfig, so a config change moves this
        // expectation with it.
        Assert.Equal(LobbyConfig.Ins.ExtraCharacterHeight, controller.height);
        Click(extra.FindChild("Bip01 Pelvis"));
        // Any of the five hit states passes, since the test doesn't fix which reaction plays.
        int[] hits = { AniHelper.EXTRA_HIT01_STATE, AniHelper.EXTRA_HIT02_STATE, AniHelper.EXTRA_HIT03_STATE, AniHelper.EXTRA_HIT04_STATE, AniHelper.EXTRA_HIT05_STATE };
        Assert.Contains(AniHelper.GetCurrentAniNameHash(extra.GetComponent<Animator>()), hits);
        // The collider stays off while the reaction plays, so the character can't be tapped again
        // mid-reaction; its return marks the end, after which the animator is back in idle.
        Assert.False(controller.enabled);
        Assert.True(Helpers.RunUntil(() => controller.enabled, 3000));
        Assert.Equal(AniHelper.IDLE_STATE, AniHelper.GetCurrentAniNameHash(extra.GetComponent<Animator>()));
    }

    [Fact]
    public void The_lobby_entered_a_second_time_has_its_own_top_bar_whose_buttons_work()
    {
        EnterLobby();
        GameObject lobby = EnterLobby();
        // Only one LobbyTopBarManager may exist after the second entry, so the first lobby's top
        // bar doesn't linger beside the new one whose buttons are clicked next.
        Assert.Single(Object.FindObjectsOfType<LobbyTopBarManager>());
        Click(lobby.FindChild("2_option_btn"));
        Assert.NotNull(GameObject.Find("OptionUI"));
        Click(lobby.FindChild("1_back_btn"));
        Assert.True(Helpers.RunUntil(() => GameObject.Find("OptionUI") == null));
    }

    // The server stand-in with its shipped data, whose user has attended the roll's days up to
    // this one, the last one yesterday; the client connected to it.
    static GameServer ServerAttendedYesterday(string attendedDays)
    {
        GameServer server = new GameServer(Helpers.ServerData(root =>
        {
            // The user's attendance record is edited in the server's XML before the server starts.
            root["User"].SetAttribute("attendedDays", attendedDays);
            // The invariant culture keeps the yyyy-MM-dd date the same on any machine; yesterday's
            // date makes today a new attendance day.
            root["User"].SetAttribute("lastAttendedDay", System.DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
        }));
        DataSheet._Tree_SystemConfig._Tree_ListenGameClient listen = SingletonFactory<DataSheet>.Ins().SystemConfig.ListenGameClient;
        // The client connects to the address and port from the data sheet's config; the caller
        // owns the returned server and disposes it.
        Assert.True(PacketHandlerProcessor.Ins().Connect(listen.ConnectServerAddrInternet, listen.ListenGameClientPort));
        return server;
    }

    // A user who attended the roll's last day yesterday attends day 1 of a new roll, whose 1,000
    // gold adds to its money.
    [Fact]
    public void The_day_after_the_rolls_last_day_is_day_one_of_a_new_roll_and_its_gold_reaches_the_money()
    {
        // With four days on the roll (the calendar test lists four), attendance on day 4 yesterday
        // wraps today to day 1, shown as 1/4.
        using (GameServer server = ServerAttendedYesterday("4"))
        {
            UserData user = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData;
            EnterLobby();
            Assert.True(Helpers.RunUntil(() => GameObject.Find("AttendanceUI") != null));
            Assert.Equal("1/4", GameObject.Find("AttendanceUI").FindChildAndComponent<UILabel>("DayCounter").text);
            // The money reaching 2000 is the user's starting money plus the new roll's 1,000 gold.
            Assert.True(Helpers.RunUntil(() => user.UserMoney == 2000));
            // The client disconnects before the using block disposes the server.
            PacketHandlerProcessor.Ins().Disconnect();
        }
    }

    [Fact]
    public void Entering_the_lobby_shows_the_servers_notice_then_attendance_quests_congratulation_and_event_notice_in_turn_then_the_npc_talk()
    {
        // The stand-in's shipped data: a notice, a congratulation, an event notice and a picture-and-text page;
        // the user has attended three days, the last one yesterday.
        using (GameServer server = ServerAttendedYesterday("3"))
        {
            // The constructor closed the event notice; reopening it here lets the server's event
            // notice join the chain.
            EventNoticeUI.isClosed = false;
            // The NPC event manager is created before entering the lobby so the server's
            // picture-and-text page has a manager to queue in.
            UnitySingletonPersistent<NpcEventManager>.Ins();
            EnterLobby();

            Assert.True(Helpers.RunUntil(() => GameObject.Find("AttendanceUI") != null));
            // The server notice is on top while the attendance window is already open beneath it;
            // only closing the notice lets the chain go on.
            Assert.Equal("Maintenance \n\n\n Servers restart at 5:00.", GameObject.Find("NoticeUI").FindChildAndComponent<UILabel>("Notice_Label").text);
            Click(GameObject.Find("NoticeUI").FindChild("60_Close_btn"));
            // Three attended days plus today gives 4/4.
            Assert.Equal("4/4", GameObject.Find("AttendanceUI").FindChildAndComponent<UILabel>("DayCounter").text);
            // Day 4's Knight joins the user's two heroes.
            Assert.True(Helpers.RunUntil(() => SingletonFactory<PersistantFromLobby>.Ins().UserHeroList.FindAll(hero => hero.heroTemplateId == 101).Count == 2));
            // The daily quest window waits for the attendance OK; each later window likewise opens
            // only after the one before it is closed.
            Assert.Null(GameObject.Find("DailyQuestUI"));
            Click(GameObject.Find("AttendanceUI").FindChild("70_OK_btn"));
            Assert.True(Helpers.RunUntil(() => GameObject.Find("DailyQuestUI") != null));
            Assert.Equal(new[] { "501", "502" }, QuestNames(GameObject.Find("DailyQuestUI")));
            Click(GameObject.Find("DailyQuestUI").FindChild("70_OK_btn"));
            Assert.True(Helpers.RunUntil(() => GameObject.Find("CongratulationUI") != null));
            Assert.Equal("Clear 3 maps done: Gold x 500 (Daily)", GameObject.Find("CongratulationUI").FindChildAndComponent<UILabel>("Message_Label").text);
            Click(GameObject.Find("CongratulationUI").FindChild("OK_btn"));
            Assert.True(Helpers.RunUntil(() => GameObject.Find("NoticeUI") != null));
            Assert.Equal("Event \n\n\n Double gold this week.", GameObject.Find("NoticeUI").FindChildAndComponent<UILabel>("Notice_Label").text);
            // The NPC talk must not start while the event notice is open.
            Assert.Null(GameObject.Find("NpcUI"));
            Click(GameObject.Find("NoticeUI").FindChild("60_Close_btn"));

            Assert.True(Helpers.RunUntil(() => GameObject.Find("NpcUI") != null));
            UILabel script = GameObject.Find("NpcUI").FindChildAndComponent<UILabel>("Script_Label");
            Assert.Equal("Welcome back, commander.", script.text);
            Click(GameObject.Find("NpcUI").FindChild("Next_btn"));
            Assert.Equal("The shop has new heroes today.", script.text);
            Click(GameObject.Find("NpcUI").FindChild("Next_btn"));
            // The second Next past the last line closes the talk, and the manager has no open
            // listener left.
            Assert.False(NpcUI.IsNpcUIOpened);
            Assert.False(UnitySingletonPersistent<NpcEventManager>.Ins().CurrentListenerOpened());
            PacketHandlerProcessor.Ins().Disconnect();
        }
    }

    [Fact]
    public void A_congratulation_comes_before_the_npc_talk_however_long_a_notice_stays_open()
    {
        NpcEventManager events = UnitySingletonPersistent<NpcEventManager>.Ins();
        // Each round keeps the notice open for 0 to 3 frames before closing it, so the
        // congratulation must come first whatever frame the notice closes on.
        for (int frames = 0; frames < 4; frames++)
        {
            // The event is queued anew each round, since the previous round's talk used it up.
            events.AddEventId(new ImageTextViewEventData(1, ImageTextViewEventData.E_IMAGE_TEXTVIEW_EVENT_FROM_WHAT.EFW_STORY));
            EnterLobby();
            // The chained assignment gives the notice the same title and contents.
            NoticeUI.noticeTitleText = NoticeUI.noticeContentsText = "Maintenance";
            NoticeUI.ShowNoticeUI();
            SingletonFactory<PersistantFromLobby>.Ins().CongratulationList.Enqueue(new CongratulationValue { CongratulationType = E_CONGRATULATION.NormalAchievement, CongratulationArgument = 501 });
            events.StartEventManger(); // as the lobby query's answer does
            Engine.Run(frames);
            Click(GameObject.Find("NoticeUI").FindChild("60_Close_btn"));
            // The wait ends on whichever window opens first, so the next assertion can tell that
            // the talk didn't overtake the congratulation.
            Assert.True(Helpers.RunUntil(() => GameObject.Find("CongratulationUI") != null || GameObject.Find("NpcUI") != null));
            Assert.Null(GameObject.Find("NpcUI"));
            Click(GameObject.Find("CongratulationUI").FindChild("OK_btn"));
            Assert.True(Helpers.RunUntil(() => GameObject.Find("NpcUI") != null));
            // Next is clicked frame by frame until the talk closes, so the following round starts
            // with no NpcUI open.
            while (GameObject.Find("NpcUI") != null)
            {
                Click(GameObject.Find("NpcUI").FindChild("Next_btn"));
                Engine.Frame();
            }
        }
    }

    [Fact]
    public void A_talk_leads_to_its_next_action_a_lobby_buttons_indication_or_a_play_guides_stage()
    {
        string data = Helpers.ServerData(root =>
        {
            // Removing these elements leaves only attendance, daily quests and the talk in the
            // entry chain.
            foreach (string sent in new[] { "Notice", "GameServerNotice", "Congratulation" }) root.RemoveChild(root[sent]);
            // Page 4's talk is the one whose next action indicates the shop button, as the
            // assertions below check.
            root["ImageTextView"].SetAttribute("viewId", "4");
        });
        using (GameServer server = new GameServer(data))
        {
            DataSheet._Tree_SystemConfig._Tree_ListenGameClient listen = SingletonFactory<DataSheet>.Ins().SystemConfig.ListenGameClient;
            Assert.True(PacketHandlerProcessor.Ins().Connect(listen.ConnectServerAddrInternet, listen.ListenGameClientPort));
            UnitySingletonPersistent<NpcEventManager>.Ins();
            GameObject lobby = EnterLobby();
            Assert.True(Helpers.RunUntil(() => GameObject.Find("AttendanceUI") != null));
            Click(GameObject.Find("AttendanceUI").FindChild("70_OK_btn"));
            Assert.True(Helpers.RunUntil(() => GameObject.Find("DailyQuestUI") != null));
            Click(GameObject.Find("DailyQuestUI").FindChild("70_OK_btn"));
            Assert.True(Helpers.RunUntil(() => GameObject.Find("NpcUI") != null));
            Click(GameObject.Find("NpcUI").FindChild("Next_btn"));

            // The shop's indication: the shop alone takes touches, and its click goes through.
            GameObject shop = lobby.FindChild("19-20_lobby_shop");
            // While indicated, the shop sits on the ModalButton layer; the click restores Default
            // and clears the tutorial filter.
            Assert.Equal(LayerMask.NameToLayer("ModalButton"), shop.layer);
            Click(shop);
            Assert.True(Helpers.RunUntil(() => Object.FindObjectOfType(typeof(TutorialCameraFilter)) == null));
            Assert.Equal(LayerMask.NameToLayer("Default"), shop.layer);
            // The shop click stores 2 under this key, the same value the indication test below
            // checks.
            Assert.Equal(2, PlayerPrefs.GetInt("E_BUTTON_LOBBY_SHOP", 0));
            PacketHandlerProcessor.Ins().Disconnect();
        }

        // A talk that leads to a play guide's stage plays the guide.
        NpcUI.ShowNpcUI(new ImageTextViewEventData(5, ImageTextViewEventData.E_IMAGE_TEXTVIEW_EVENT_FROM_WHAT.EFW_STORY));
        Click(GameObject.Find("NpcUI").FindChild("Next_btn"));
        Engine.Frame();
        Assert.Equal((int)SCENE_NO.SCENE_BATTLE, Application.loadedLevel);
        Assert.Equal(1, SingletonFactory<PersistantFromLobby>.Ins().UserSelected_PlayGuideId);
        // The selected play guide lives on the shared singleton, so it is cleared for the tests
        // after this one.
        SingletonFactory<PersistantFromLobby>.Ins().UserSelected_PlayGuideId = 0;
    }

    /// <summary>
    /// Returns the names of QuestGrid's children in transform order, so the caller's comparison
    /// checks order as well as content.
    /// </summary>
    static List<string> QuestNames(GameObject window)
    {
        List<string> names = new List<string>();
        foreach (Transform item in window.FindChild("QuestGrid").transform)
        {
            names.Add(item.name);
        }
        return names;
    }

    [Fact]
    public void The_indicated_button_alone_takes_touches_its_click_is_replayed_and_the_guide_then_clears()
    {
        GameObject lobby = EnterLobby();
        GameObject shop = lobby.FindChild("19-20_lobby_shop");
        UICamera uiCamera = lobby.FindChildAndComponent<UICamera>("Camera");
        int modal = Unity3dHelper.GetLayerBit("ModalButton");
        bool finished = false;
        // The callback sets finished once the guide completes, which the test waits on after the
        // click.
        UnitySingletonPersistent<PlayGuideHelper>.Ins().StartIndicateButtons(3, () => finished = true);

        Assert.NotNull(Object.FindObjectOfType(typeof(TutorialCameraFilter)));
        // During the guide the UI camera takes events only from the ModalButton layer, and the
        // back key stops adding key codes.
        Assert.Equal(modal, (int)uiCamera.eventReceiverMask);
        Assert.Equal(LayerMask.NameToLayer("ModalButton"), shop.layer);
        // Only the indicated button moves to the modal layer; other lobby buttons keep their own
        // and so get no touches.
        Assert.NotEqual(shop.layer, lobby.FindChild("19-20_lobby_Dailyshop").layer);
        Assert.True(UnitySingletonPersistent<BackKeyListenerManager>.Ins().IsStopAddKeyCodeFromDevice);

        Click(shop);
        Assert.Equal(2, PlayerPrefs.GetInt("E_BUTTON_LOBBY_SHOP", 0));
        Assert.True(Helpers.RunUntil(() => finished));
        Assert.Null(Object.FindObjectOfType(typeof(TutorialCameraFilter)));
        // A mask of -1 has every bit set, so all layers take events again.
        Assert.Equal(-1, (int)uiCamera.eventReceiverMask);
        Assert.Equal(LayerMask.NameToLayer("Default"), shop.layer);
        Assert.False(UnitySingletonPersistent<BackKeyListenerManager>.Ins().IsStopAddKeyCodeFromDevice);
    }

    [Fact]
    public void The_attendance_calendar_lists_the_days_shows_the_last_reward_hero_and_calls_back_on_ok()
    {
        bool closed = false;
        // The window is opened directly with a close callback, without entering the lobby or a
        // server.
        AttendanceUI.ShowAttendanceUI(() => closed = true, false);
        GameObject window = GameObject.Find("AttendanceUI");
        Assert.Equal(4, window.FindChildAndComponent<UIReuseDraggablePanel>("UserCardList").ItemCount);
        Assert.Equal("1/4", window.FindChildAndComponent<UILabel>("DayCounter").text);
        Assert.Equal("Daily attendance", window.FindChildAndComponent<UILabel>("50_Label_title").text);
        Assert.True(window.FindChild("01CharacterHeader_Panel").activeSelf);
        // The last reward is a hero, so the character header panel shows it and the card panel
        // stays hidden.
        Assert.False(window.FindChild("02Card_Panel").activeSelf);
        Assert.Equal("Knight", window.FindChildAndComponent<UILabel>("Name_Label").text);
        Assert.True(Helpers.RunUntil(() => window.FindChildAndComponent<CharacterSpwanTemplate>("Character").SpawnedHero != null));

        Click(window.FindChild("70_OK_btn"));
        // The OK click runs the callback at once; the window itself is gone only after the next
        // frame.
        Assert.True(closed);
        Engine.Frame();
        Assert.Null(GameObject.Find("AttendanceUI"));
    }
}
