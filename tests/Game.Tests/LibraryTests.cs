/*
 * Checks the shared library through its public entry points: sheet parsing into DataSheet tables,
 * system configuration, placeholder text, and packet building and reading. Sheet tests load XML
 * through Helpers.LoadSheets and capture warnings with Helpers.Logged, so that skipped rows and
 * bad cells can be asserted on. Packet tests build a message into a byte buffer with a SendPacket
 * builder and read it back with the matching ReadPacket type from offset 2, just past the length
 * prefix. A reflection test calls every builder that has a PacketId entry. The last test checks
 * the random helpers and TickCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MobileServerLib;
using Xunit;

// The shared library (001): data tables, system configuration and packets.
public class LibraryTests
{
    /// <summary>
    /// Hero 102 has no starGrade cell. The name row for 999 has no matching HeroData row, which is
    /// what the first test uses.
    /// </summary>
    const string Heroes =
        "<Sheets>" +
        "<HeroData><HeroData heroTemplateId='101' heroClass='HC_FIGHTER' starGrade='STAR_GRADE_3'/>" +
        "<HeroData heroTemplateId='102' heroClass='HC_HEALER'/></HeroData>" +
        "<ItemData><ItemData itemTemplateId='7'/></ItemData>" +
        "<StrSheet_HeroData><StrSheet_HeroData heroTemplateId='101' heroDispName='Knight'/>" +
        "<StrSheet_HeroData heroTemplateId='999' heroDispName='Ghost'/></StrSheet_HeroData>" +
        "<StrSheet_ItemData><StrSheet_ItemData itemTemplateId='7' itemDispName='Sword'/></StrSheet_ItemData>" +
        "</Sheets>";

    [Fact]
    public void Sheets_fill_the_tables_and_a_row_for_an_unknown_key_is_logged_and_skipped()
    {
        DataSheet sheet = null;
        List<string> log = Helpers.Logged(() => sheet = Helpers.LoadSheets(Heroes));

        Assert.Equal(DataSheet.E_HERO_CLASS.HC_FIGHTER, sheet.GetHeroData(101).HeroClass);
        Assert.Equal(DataSheet.E_STARGRADE.STAR_GRADE_3, sheet.GetHeroData(101).StarGrade);
        Assert.Equal("Knight", sheet.GetHeroData(101).HeroDispName);
        Assert.Equal(DataSheet.E_HERO_CLASS.HC_HEALER, sheet.GetHeroData(102).HeroClass);
        // A name row whose key has no hero row is logged and skipped rather than creating a hero.
        Assert.Null(sheet.GetHeroData(999));
        Assert.Contains(log, line => line.Contains("heroTemplateId has invalid key:999"));
    }

    [Fact]
    public void A_bad_enum_cell_is_logged_and_the_row_keeps_its_other_cells()
    {
        DataSheet sheet = null;
        List<string> log = Helpers.Logged(() => sheet = Helpers.LoadSheets(
            "<Sheets><HeroData><HeroData heroTemplateId='5' heroClass='HC_WIZARD' heroHeight='2.5'/></HeroData></Sheets>"));

        Assert.Equal(2.5f, sheet.GetHeroData(5).HeroHeight);
        // HC_WIZARD is not an E_HERO_CLASS value, so the cell is logged. The row is still kept
        // with its heroHeight of 2.5.
        Assert.Contains(log, line => line.Contains("E_HERO_CLASS : HC_WIZARD"));
    }

    [Fact]
    public void System_configuration_fills_its_sections_and_keeps_defaults_for_missing_cells()
    {
        DataSheet sheet = new DataSheet();
        sheet.ParseSystemConfig(Helpers.Xml(
            "<SystemConfig><ListenGameClient listenGameClientPort='9000' connectServerAddrEditor='127.0.0.1'/></SystemConfig>"));
        sheet.ParseSystemConfigServerOnly(Helpers.Xml(
            "<SystemConfigServerOnly><PushMessage staminaServerPush='true'/></SystemConfigServerOnly>"));

        Assert.Equal(9000, sheet.SystemConfig.ListenGameClient.ListenGameClientPort);
        Assert.Equal("127.0.0.1", sheet.SystemConfig.ListenGameClient.ConnectServerAddrEditor);
        Assert.True(sheet.SystemConfigServerOnly.PushMessage.StaminaServerPush);
        // The interval cell is absent, so the parsed section keeps its default of 60000.
        Assert.Equal(60000, sheet.SystemConfigServerOnly.PushMessage.IntervalMilliSecondsPushChecker);
    }

    [Fact]
    public void Tables_are_cleared_and_copied_from_another_sheet()
    {
        DataSheet loaded = Helpers.LoadSheets(Heroes);
        DataSheet copy = new DataSheet();
        copy.CopyFromSrc(loaded);
        Assert.Equal("Knight", copy.GetHeroData(101).HeroDispName);

        loaded.ClearParsedDataSheet();
        Assert.Null(loaded.GetHeroData(101));
        // Clearing empties every table, hero and item alike.
        Assert.Null(loaded.GetItemData(7));
    }

    [Fact]
    public void Placeholders_take_hero_and_item_names_from_the_tables()
    {
        Helpers.LoadSheets(Heroes);
        StringPlaceholderManager.Init();

        Assert.Equal("Knight finds a Sword.", StringPlaceholderManager.Process("{@heroDispName:101} finds a {@itemDispName:7}."));
        // An unknown id resolves to an empty string, leaving only the brackets.
        Assert.Equal("[]", StringPlaceholderManager.Process("[{@heroDispName:404}]"));
    }

    [Fact]
    public void A_client_packet_with_enums_and_a_list_reads_back_field_for_field()
    {
        byte[] buffer = new byte[4096];
        List<SendPacket.CS_SET_USER_FELLOWSHIP.fellowShipHeroIdList> heroes = new List<SendPacket.CS_SET_USER_FELLOWSHIP.fellowShipHeroIdList>
        {
            new SendPacket.CS_SET_USER_FELLOWSHIP.fellowShipHeroIdList(11L), new SendPacket.CS_SET_USER_FELLOWSHIP.fellowShipHeroIdList(1L << 40),
        };
        int length = SendPacket.CS_SET_USER_FELLOWSHIP.MakePacket(buffer, FELLOWSHIP_NO.FN_2, FELLOWSHIP_STATUS.IN_CONQUER, 77, heroes);

        // The first two bytes hold the packet length minus those two bytes themselves. Reading
        // starts at offset 2 for that reason.
        Assert.Equal(length - 2, BitConverter.ToInt16(buffer, 0));
        ReadPacket.CS_SET_USER_FELLOWSHIP read = new ReadPacket.CS_SET_USER_FELLOWSHIP(buffer, 2);
        Assert.True(read.mReadSuccess);
        Assert.Equal(FELLOWSHIP_NO.FN_2, read.fellowShipNo);
        Assert.Equal(FELLOWSHIP_STATUS.IN_CONQUER, read.fellowShipStatus);
        Assert.Equal(77, read.fellowShipId);
        Assert.Equal(new[] { 11L, 1L << 40 }, read.fellowShipHeroIdListTupleList.Select(t => t.heroUniqueId));
    }

    [Fact]
    public void A_server_packet_with_strings_and_a_list_of_enums_reads_back_and_its_body_is_scrambled()
    {
        byte[] buffer = new byte[4096];
        List<SendPacket.SC_SERVERLIST_OR_CONNECTTO.serverList> servers = new List<SendPacket.SC_SERVERLIST_OR_CONNECTTO.serverList>
        {
            new SendPacket.SC_SERVERLIST_OR_CONNECTTO.serverList(3, "Seoul", "seoul-1", "10.0.0.1", "localhost", 8091, E_GAME_SERVER_BUSY.ESB_BUSY),
        };
        int length = SendPacket.SC_SERVERLIST_OR_CONNECTTO.MakePacket(buffer, 3, "Seoul", "localhost", 8091, servers);

        // The packet id sits right after the length prefix, at offset 2.
        Assert.Equal(PacketId.ID_SC_SERVERLIST_OR_CONNECTTO, BitConverter.ToInt16(buffer, 2));
        // The server name must not appear as plain UTF-8 anywhere in the written bytes, which
        // shows the body is encoded.
        Assert.DoesNotContain("Seoul", System.Text.Encoding.UTF8.GetString(buffer, 0, length));
        ReadPacket.SC_SERVERLIST_OR_CONNECTTO read = new ReadPacket.SC_SERVERLIST_OR_CONNECTTO(buffer, 2);
        Assert.Equal(3, read.serverId);
        Assert.Equal("Seoul", read.connectToName);
        Assert.Equal("localhost", read.connectToAddr);
        Assert.Equal(8091, read.connectToPort);
        ReadPacket.SC_SERVERLIST_OR_CONNECTTO.serverListTuple server = Assert.Single(read.serverListTupleList);
        Assert.Equal("seoul-1", server.connectToServerHostName);
        Assert.Equal(E_GAME_SERVER_BUSY.ESB_BUSY, server.busyStatus);
    }

    [Fact]
    public void The_version_check_message_carries_the_current_version()
    {
        byte[] buffer = new byte[1024];
        SendPacket.CS_PACKETVERSIONMD5.MakePacket(buffer, PacketVersion.CURRENT_VERSION_MD5, E_APP_MARKET_TYPE.QQ, "device-1");

        ReadPacket.CS_PACKETVERSIONMD5 read = new ReadPacket.CS_PACKETVERSIONMD5(buffer, 2);
        Assert.Equal(PacketVersion.CURRENT_VERSION_MD5, read.clientVersionMD5);
        Assert.Equal(E_APP_MARKET_TYPE.QQ, read.appMarketType);
        Assert.Equal("device-1", read.deviceUniqueKey);
    }

    // Every builder writes the id that the one table, PacketId, gives its packet.
    [Fact]
    public void Every_packet_builder_writes_its_packet_id_from_the_table()
    {
        int checkedCount = 0;
        foreach (Type packet in typeof(SendPacket).GetNestedTypes())
        {
            MethodInfo make = packet.GetMethod("MakePacket");
            FieldInfo id = typeof(PacketId).GetField("ID_" + packet.Name);
            // Nested types without a MakePacket method or a matching ID_ field are skipped.
            if (make == null || id == null)
                continue;
            byte[] buffer = new byte[8192];
            // Arguments are built by type: the shared buffer for byte[], "" for strings, and
            // Activator.CreateInstance for the rest. That gives zero defaults for value types and
            // needs a parameterless constructor for reference types such as lists.
            object[] args = make.GetParameters().Select(p => p.ParameterType == typeof(byte[]) ? buffer
                : p.ParameterType == typeof(string) ? "" : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType)
                : Activator.CreateInstance(p.ParameterType)).ToArray();
            make.Invoke(null, args);
            Assert.True((int)id.GetValue(null) == BitConverter.ToInt16(buffer, 2), packet.Name);
            checkedCount++;
        }
        // The count proves the reflection loop actually reached the builders and did not pass by
        // skipping them all.
        Assert.True(checkedCount > 100);
    }

    [Fact]
    public void Dice_and_ranges_stay_in_their_bounds_and_ticks_count_milliseconds()
    {
        RandomHelper random = SingletonFactory<RandomHelper>.Ins();
        for (int i = 0; i < 200; i++)
        {
            int value = random.GetRandom(1, 11);
            // The upper bound is exclusive, so GetRandom(1, 11) gives 1 to 10.
            Assert.InRange(value, 1, 10);
            Assert.InRange(random.RandomLac(), 0, 99999);
        }
        Assert.True(random.RollDicePercent(100));
        Assert.False(random.RollDicePercent(0));
        Assert.False(random.RollDiceProbability(0f));

        long before = TickCount.Get();
        System.Threading.Thread.Sleep(30);
        // A 30 ms sleep should move the millisecond tick count by at least 25, with a wide upper
        // bound to allow for scheduling delays.
        Assert.InRange(TickCount.Get() - before, 25, 2000);
    }
}
