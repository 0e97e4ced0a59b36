using System.IO;
using UnityEngine;
using Xunit;

// The program's start: splash, intro and the data sheets from Resources/.
public class StartTests
{
    /// <summary>
    /// Each start begins from a reset engine, the shipped sheets and no saved prefs, so every run
    /// starts as a new user. The last frame lets the splash scene build its UI before the test
    /// looks for it.
    /// </summary>
    static void StartPlayer()
    {
        Engine.Reset();
        Resources.RootPath = null;
        PlayerPrefs.DeleteAll();
        Program.RegisterScenes();
        Application.LoadLevel((int)SCENE_NO.SCENE_SPLASH);
        Engine.Frame();
    }

    [Fact]
    public void The_splash_waits_then_the_intro_loads_the_sheets_logs_in_and_goes_to_the_lobby()
    {
        using (GameServer server = new GameServer())
        {
            StartPlayer();
            // Emptying the sheet means that only the intro's load can fill it before the hero
            // lookup below.
            SingletonFactory<DataSheet>.Ins().ClearParsedDataSheet();
            Assert.NotNull(Object.FindObjectOfType(typeof(SplashUI)));

            float start = Time.time;
            // The 300-frame bound keeps a splash that never moves on from hanging the test.
            for (int i = 0; i < 300 && Application.loadedLevel == (int)SCENE_NO.SCENE_SPLASH; i++)
            {
                Engine.Frame();
            }
            Assert.Equal((int)SCENE_NO.SCENE_INTRO, Application.loadedLevel);
            // The splash must wait its configured time, with 0.2 s of slack for frame steps.
            Assert.InRange(Time.time - start, OptionConfig.Ins.WaitSplashTime, OptionConfig.Ins.WaitSplashTime + 0.2f);
            // One more frame lets the intro load the sheets.
            Engine.Frame();
            Assert.Equal("Knight", SingletonFactory<DataSheet>.Ins().GetHeroData(101).HeroDispName);
            // A user with no nickname names itself first; a name too long is refused.
            Assert.True(Helpers.RunUntil(() => GameObject.Find("InputNickNameUI") != null));
            GameObject window = GameObject.Find("InputNickNameUI");
            window.FindChildAndComponent<UIInput>("30_message_bg").value = "Commander";
            window.FindChild("70_OK_btn").SendMessage("OnClick");
            // "Commander" has 9 letters, one over the limit, so the game stays in the intro.
            Assert.Equal("A name takes 2 to 8 letters or digits.", GameObject.Find("PopupUI").FindChildAndComponent<UILabel>("Message_Label").text);
            Assert.Equal((int)SCENE_NO.SCENE_INTRO, Application.loadedLevel);
            // "Hana" has 4 letters, inside 2 to 8.
            window.FindChildAndComponent<UIInput>("30_message_bg").value = "Hana";
            window.FindChild("70_OK_btn").SendMessage("OnClick");
            Assert.True(Helpers.RunUntil(() => Application.loadedLevel == (int)SCENE_NO.SCENE_LOBBY));
            Assert.NotNull(server.LastRequest(PacketId.ID_CS_PACKETVERSIONMD5));
            ReadPacket.CS_REQUEST_ANONYMOUS_LOGIN login = new ReadPacket.CS_REQUEST_ANONYMOUS_LOGIN(server.LastRequest(PacketId.ID_CS_REQUEST_ANONYMOUS_LOGIN), 2);
            Assert.Equal(PhoneCID.DevicePhoneNumber, login.clientPhoneCID);
            Assert.Equal(50, SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserGem);

            // The next start (the admin menu's Initialize) reads the sheets afresh and goes straight to the lobby.
            PersistantFromLobby.ResetAllGotoIntroScene();
            // Reading the sheets a second time must not add any rows already held.
            var logged = Helpers.Logged(() =>
            {
                Engine.Frame();
                Assert.Equal((int)SCENE_NO.SCENE_INTRO, Application.loadedLevel);
                Assert.True(Helpers.RunUntil(() => Application.loadedLevel == (int)SCENE_NO.SCENE_LOBBY));
            });
            Assert.DoesNotContain(logged, line => line.Contains("duplicated key"));
            Assert.Equal("Hana", SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserNickName);
            // The client disconnects while the server still exists.
            PacketHandlerProcessor.Ins().Disconnect();
        }
    }

    [Fact]
    public void A_refused_version_keeps_the_game_out_of_the_lobby()
    {
        // The server accepts only a different MD5, so this client's version is refused.
        using (GameServer server = new GameServer(Helpers.ServerData(root => root.SetAttribute("acceptedVersionMD5", "another version"))))
        {
            StartPlayer();
            Assert.True(Helpers.RunUntil(() => Application.loadedLevel == (int)SCENE_NO.SCENE_INTRO));
            Assert.True(Helpers.RunUntil(() => server.LastRequest(PacketId.ID_CS_PACKETVERSIONMD5) != null));
            Helpers.RunUntil(() => !PacketHandlerProcessor.Ins().IsConnected, 2000);
            // The extra frames give any late scene change or login time to show.
            Engine.Run(30);
            Assert.Equal((int)SCENE_NO.SCENE_INTRO, Application.loadedLevel);
            Assert.Null(server.LastRequest(PacketId.ID_CS_REQUEST_ANONYMOUS_LOGIN));
            Assert.Equal("This version is out of date. Get the new one at http://download.example/newpackage.html", GameObject.Find("PopupUI").FindChildAndComponent<UILabel>("Message_Label").text);
        }
    }

    [Fact]
    public void The_caches_built_from_the_sheets_are_filled_after_the_load()
    {
        Resources.RootPath = null;
        FirstInit.InitializeInOrder_DataSheet(true);

        // The shipped sheets hold 3 collection heroes.
        Assert.Equal(3, SingletonFactory<CharacterBookDataManager>.Ins().CollectionHeroCount);
        TutorialIndicateManager indicate = SingletonFactory<TutorialIndicateManager>.Ins();
        Assert.True(indicate.IsIndicatedShopItem(DataSheet.E_INDICATE_UI.E_INDICATE_RARE_HERO_SPWAN_CARD_IN_SHOP, 301));
        Assert.False(indicate.IsIndicatedShopItem(DataSheet.E_INDICATE_UI.E_INDICATE_RARE_HERO_SPWAN_CARD_IN_SHOP, 302));
        // The same item under another indicate type is not marked.
        Assert.False(indicate.IsIndicatedShopItem(DataSheet.E_INDICATE_UI.E_INDICATE_NONE, 301));
        UserStackItemManager pieces = SingletonFactory<UserStackItemManager>.Ins();
        Assert.True(pieces.IsStackItemHeroPiece(5101));
        Assert.Equal(101, pieces.GetPieceHeroTemplateId(5101));
        // A piece id with no hero gives 0.
        Assert.Equal(0, pieces.GetPieceHeroTemplateId(5900));
    }

    [Fact]
    public void A_malformed_row_is_logged_and_the_other_rows_still_load()
    {
        // A unique directory keeps concurrent runs apart.
        string root = Path.Combine(Path.GetTempPath(), "sheets-" + System.Guid.NewGuid());
        Directory.CreateDirectory(Path.Combine(root, "DataSheet"));
        File.WriteAllText(Path.Combine(root, "DataSheet", "DataSheet.xml"),
            "<DataSheet><CharacterBook>" +
            "<CharacterBook characterBookId='1' characterList='x,y'/>" +
            "<CharacterBook characterBookId='2' characterList='7,8'/>" +
            "</CharacterBook></DataSheet>");
        try
        {
            Resources.RootPath = root;
            var log = Helpers.Logged(() => FirstInit.InitializeInOrder_DataSheet(true));

            Assert.Contains(log, line => line.Contains("strVal:x,y"));
            Assert.Equal(new[] { 7, 8 }, SingletonFactory<DataSheet>.Ins().GetCharacterBook(2).CharacterList);
            // The count of 2 comes from row 2's two entries alone, so the bad row adds none.
            Assert.Equal(2, SingletonFactory<CharacterBookDataManager>.Ins().CollectionHeroCount);
        }
        finally
        {
            // The finally block restores the shipped sheets even when an assertion fails.
            Resources.RootPath = null;
            Directory.Delete(root, true);
        }
    }
}
