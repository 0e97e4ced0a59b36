/*
 * Owns one TCP connection to the game server. Connect opens it and sets Connection. Each
 * SendToServer_* method has SendPacket's MakePacket write a packet into the shared mSendBuffer,
 * then passes the returned length to Send, which writes and flushes those bytes. Update, which
 * Unity runs each frame, drains the socket into mReceived, cuts off every complete frame and
 * passes it to HandleFrame. HandleFrame reads the packet id and turns the packet into changes to
 * PersistantFromLobby and other singletons, observer events, or calls on windows and the battle
 * stage. Disconnect and OnDestroy close the socket and drop any partial frame.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// The client's side of the game server's connection. Each SendToServer_* builds its packet
/// with the library's SendPacket and writes the frame; the frames that arrive are read each
/// frame with the library's ReadPacket classes and handed to the code that handles them.
/// A frame is [length int16][packet id int16][...]; the length counts the bytes after it.
/// </summary>
public class PacketHandlerProcessor : UnitySingletonPersistent<PacketHandlerProcessor>
{
    /// <summary>
    /// Every send reuses this one buffer from its start. MakePacket fills it and returns the
    /// packet's byte count, and Send writes only that many bytes, so each packet has to fit in
    /// these 8192 bytes.
    /// </summary>
    private byte[] mSendBuffer = new byte[8192];
    /// <summary>
    /// Bytes read but not yet handled. A frame split across reads stays here until the rest arrives
    /// in a later Update.
    /// </summary>
    private List<byte> mReceived = new List<byte>();
    /// <summary>
    /// The socket that Connection streams from; Disconnect closes it.
    /// </summary>
    private TcpClient mClient;

    // Where frames go; nothing is sent before the connection is made.
    public System.IO.Stream Connection;

    // The server's answer to the version check (with where the new package is), and what the
    // client does with a login.
    public System.Action<bool, string> OnVersionChecked;
    public System.Action OnUserDataReceived;

    /// <summary>
    /// True whenever Connection is set; it does not check whether the server is still reachable.
    /// </summary>
    public bool IsConnected
    {
        get { return Connection != null; }
    }

    public bool Connect(string address, int port)
    {
        try
        {
            mClient = new TcpClient();
            // NoDelay turns off Nagle's algorithm, so each small packet goes out at once instead
            // of waiting to be merged with others.
            mClient.NoDelay = true;
            // TcpClient.Connect blocks until the connection is made or fails.
            mClient.Connect(address, port);
            Connection = mClient.GetStream();
            return true;
        }
        catch (SocketException e)
        {
            DebugLogHelper.LogError(string.Format("PacketHandlerProcessor: can't reach {0}:{1} ({2})", address, port, e.Message));
            // Only a SocketException becomes a false return. This leaves the state as not
            // connected, so later Sends drop their packets.
            mClient = null;
            Connection = null;
            return false;
        }
    }

    public void Disconnect()
    {
        if (mClient != null)
        {
            mClient.Close();
        }
        mClient = null;
        Connection = null;
        // Bytes of a half-received frame belong to the old connection and would break frame
        // boundaries on the next one.
        mReceived.Clear();
    }

    /// <summary>
    /// Unity calls this when the object is destroyed, so the socket closes with it.
    /// </summary>
    void OnDestroy()
    {
        Disconnect();
    }

    void Send(int length)
    {
        // Packets sent before Connect or after Disconnect are logged and lost, not queued.
        if (Connection == null)
        {
            DebugLogHelper.LogWarning("PacketHandlerProcessor: not connected, packet dropped");
            return;
        }
        Connection.Write(mSendBuffer, 0, length);
        // Flushed after each packet so that it is not left waiting in the stream.
        Connection.Flush();
    }

    void Update()
    {
        // Only a NetworkStream reports DataAvailable. If Connection holds another kind of Stream,
        // nothing is read here, though Send still writes to it.
        NetworkStream stream = Connection as NetworkStream;
        if (stream == null)
        {
            return;
        }
        byte[] chunk = new byte[4096];
        // Checking DataAvailable keeps Read from blocking the game frame: the loop stops as soon
        // as the socket has nothing more buffered, and each Read takes at most 4096 bytes.
        while (stream.DataAvailable)
        {
            int read = stream.Read(chunk, 0, chunk.Length);
            // A read of zero bytes means the other side has closed; reading stops.
            if (read <= 0)
            {
                break;
            }
            for (int i = 0; i < read; i++)
            {
                mReceived.Add(chunk[i]);
            }
        }
        while (mReceived.Count >= NetChatter.PACKET_Szie_Without)
        {
            // The length field counts only the bytes after it, so the field's own PACKETLEN_SIZE
            // is added. A field reading 10 gives a frame of 10 + PACKETLEN_SIZE bytes.
            // BitConverter reads the field in the machine's byte order.
            int frameLength = BitConverter.ToInt16(mReceived.ToArray(), 0) + NetChatter.PACKETLEN_SIZE;
            if (mReceived.Count < frameLength)
            {
                // A partial frame stays at the front of the buffer until a later Update brings the
                // rest.
                break;
            }
            byte[] frame = mReceived.GetRange(0, frameLength).ToArray();
            // The frame is removed before it is handled, so the next loop starts at the following
            // frame.
            mReceived.RemoveRange(0, frameLength);
            HandleFrame(frame);
        }
    }

    // Hands one received frame to its handler.
    public void HandleFrame(byte[] frame)
    {
        // The packet id sits right after the length field.
        int packetId = BitConverter.ToInt16(frame, NetChatter.PACKETLEN_SIZE);
        // Each reader is given the whole frame and this offset, which is the position of the
        // packet id.
        const int BEGIN = NetChatter.PACKETLEN_SIZE;
        switch (packetId)
        {
            case PacketId.ID_SC_PACKETVERSIONMD5:
                ReadPacket.SC_PACKETVERSIONMD5 version = new ReadPacket.SC_PACKETVERSIONMD5(frame, BEGIN);
                // The handler is optional; with none set, the answer is read and dropped.
                if (OnVersionChecked != null)
                {
                    OnVersionChecked(version.validClientVersionMD5, version.downloadNewPackageURL);
                }
                break;
            case PacketId.ID_SC_USERDATA:
                ReadPacket.SC_USERDATA userData = new ReadPacket.SC_USERDATA(frame, BEGIN);
                UserData holding = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData;
                // The lobby's held user data is overwritten field by field with the packet's
                // values.
                holding.UserNickName = userData.userNickName;
                holding.SnsNickname = userData.snsNickname;
                holding.ProfileIconUrl = userData.profileIconUrl;
                holding.UserMoney = userData.userMoney;
                holding.UserGem = userData.userGem;
                holding.UserSpirit = userData.userSpirit;
                holding.UserClearedMaxTowerId = userData.UserClearedMaxTowerId;
                holding.UserClearedLastTowerId = userData.UserClearedLastTowerId;
                holding.UserUniqueKey = userData.userUniqueKey;
                holding.LastClearedMapId = userData.UserClearedLastMapId;
                // The next map is derived from the last cleared map; the packet does not carry it.
                holding.NextLastCleardMapId = UserData.GetNextMapId(userData.UserClearedLastMapId);
                holding.UserClearedLastGoldDungeonType = userData.UserClearedLastGoldDungeonType;
                holding.UserClearedLastHeroPieceDungeonGroupId = userData.UserClearedLastHeroPieceDungeonGroupId;
                holding.HeroDeckSize = userData.CurrentUserHeroSlotSize;
                holding.ItemSlotSize = userData.CurrentUserItemSlotSize;
                // UserVipPoint is not among the fields set above, so this check uses the VIP
                // points the held data already had.
                SingletonFactory<PersistantFromLobby>.Ins().canUse4xSpeed = SharedFormula.CanUserUse4xGameSpeed(holding.UserVipPoint);
                // Observers hear of the new data before the OnUserDataReceived callback runs.
                SingletonFactory<ObserverManager>.Ins().NotifyObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_USERDATA_PACKET);
                if (OnUserDataReceived != null)
                {
                    OnUserDataReceived();
                }
                break;
            case PacketId.ID_SC_USERHERO:
                ReadPacket.SC_USERHERO heroes = new ReadPacket.SC_USERHERO(frame, BEGIN);
                // Heroes are matched by unique id, so a hero sent again replaces the kept copy.
                KeepReceived(SingletonFactory<PersistantFromLobby>.Ins().UserHeroList, heroes.clearCache,
                    heroes.userHerosTupleList.ConvertAll(hero => new UserHero { heroUniqueId = hero.heroUniqueId, heroTemplateId = hero.heroTemplateId, heroLevel = hero.heroLevel, heroEnchant = hero.heroEnchantNo }),
                    (kept, hero) => kept.heroUniqueId == hero.heroUniqueId);
                break;
            case PacketId.ID_SC_USERITEM:
                ReadPacket.SC_USERITEM items = new ReadPacket.SC_USERITEM(frame, BEGIN);
                // Items are matched by their unique id in the same way.
                KeepReceived(SingletonFactory<PersistantFromLobby>.Ins().UserItemList, items.clearCache,
                    items.userItemsTupleList.ConvertAll(item => new UserItem { ItemUniqueId = item.itemDbId, ItemTemplateId = item.itemTemplateId, EquippedHeroUniqueId = item.heroUniqueId }),
                    (kept, item) => kept.ItemUniqueId == item.ItemUniqueId);
                break;
            case PacketId.ID_SC_MAKING_HERO:
                // Only a failed making is answered here, with a popup; success needs no handling
                // in this method.
                if (!new ReadPacket.SC_MAKING_HERO(frame, BEGIN).makingSuccess)
                {
                    PopupManager.ShowPopupAlertMessage(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CANNOT_MAKING_HERO_LOW_MATERIAL), null);
                }
                break;
            case PacketId.ID_SC_MAKING_EQUIP_ITEM:
                if (!new ReadPacket.SC_MAKING_EQUIP_ITEM(frame, BEGIN).makingSuccess)
                {
                    PopupManager.ShowPopupAlertMessage(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.CANNOT_MAKING_EQUIP_ITEM_LOW_MATERIAL), null);
                }
                break;
            case PacketId.ID_SC_APPEND_CONGRATULATION:
                // Each congratulation in the packet is queued in the packet's order; none is shown
                // here.
                foreach (ReadPacket.SC_APPEND_CONGRATULATION.appendListTuple append in new ReadPacket.SC_APPEND_CONGRATULATION(frame, BEGIN).appendListTupleList)
                {
                    SingletonFactory<PersistantFromLobby>.Ins().CongratulationList.Enqueue(new CongratulationValue { CongratulationType = append.congratulation, CongratulationArgument = append.argument });
                }
                break;
            case PacketId.ID_SC_WORLDBOSS_RANKING:
                WorldBossRankUI.SetRankingStatic(new ReadPacket.SC_WORLDBOSS_RANKING(frame, BEGIN).rankTupleTupleList);
                break;
            case PacketId.ID_SC_SAVE_USER_NICKNAME:
                ReadPacket.SC_SAVE_USER_NICKNAME nickname = new ReadPacket.SC_SAVE_USER_NICKNAME(frame, BEGIN);
                // The reply goes to the nickname window. Success closes it and saves; failure
                // leaves it open and calls ReTouchEnableCamera on it.
                StaticClassDataHelper<UserNickNameUI>.DoAction(window =>
                {
                    if (nickname.saveSucceed)
                    {
                        window.CloseAndSaveSuccess();
                    }
                    else
                    {
                        window.ReTouchEnableCamera();
                    }
                });
                break;
            case PacketId.ID_SC_IMAGE_TEXT_VIEWER:
                ReadPacket.SC_IMAGE_TEXT_VIEWER viewer = new ReadPacket.SC_IMAGE_TEXT_VIEWER(frame, BEGIN);
                PersistantFromLobby lobby = SingletonFactory<PersistantFromLobby>.Ins();
                lobby.ShowAttendance = viewer.showAttendance;
                lobby.UserAttendType = (DataSheet.E_ATTENDANCE_TYPE)viewer.attendType;
                lobby.UserAttendanceDay = viewer.attendanceDay;
                // Each viewer id becomes a story event in NpcEventManager's queue.
                foreach (ReadPacket.SC_IMAGE_TEXT_VIEWER.textViewerTuple view in viewer.textViewerTupleList)
                {
                    UnitySingletonPersistent<NpcEventManager>.Ins().AddEventId(new ImageTextViewEventData(view.viewId, ImageTextViewEventData.E_IMAGE_TEXTVIEW_EVENT_FROM_WHAT.EFW_STORY));
                }
                // The events start playing only when the request came from the lobby; otherwise
                // they stay queued.
                if (viewer.requestedFromLobby)
                {
                    UnitySingletonPersistent<NpcEventManager>.Ins().StartEventManger();
                }
                break;
            case PacketId.ID_SC_USERSTACKITEM:
                ReadPacket.SC_USERSTACKITEM stackItems = new ReadPacket.SC_USERSTACKITEM(frame, BEGIN);
                UserToken userToken = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserToken;
                // With clearCache, every stack item is dropped first, so any item missing from the
                // packet is gone. Without it, only the sent template ids are set.
                if (stackItems.clearCache)
                {
                    userToken.Clear();
                }
                foreach (ReadPacket.SC_USERSTACKITEM.userStackItemsTuple item in stackItems.userStackItemsTupleList)
                {
                    userToken.SetStackItem(item.templateId, item.amount);
                }
                SingletonFactory<ObserverManager>.Ins().NotifyObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_USERSTACKITEM_PACKET);
                break;
            case PacketId.ID_SC_USERFRIEND:
                ReadPacket.SC_USERFRIEND friends = new ReadPacket.SC_USERFRIEND(frame, BEGIN);
                SingletonFactory<PersistantFromLobby>.Ins().UserFriends.SetFriendList(friends.friendTab, friends.friendTupleList);
                break;
            case PacketId.ID_SC_USERCLEARMAPSCORE:
                ReadPacket.SC_USERCLEARMAPSCORE scores = new ReadPacket.SC_USERCLEARMAPSCORE(frame, BEGIN);
                foreach (ReadPacket.SC_USERCLEARMAPSCORE.userClearMapScoreTuple score in scores.userClearMapScoreTupleList)
                {
                    SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.SetClearMapScore(score.battleType, score.areaNo, score.scoreVal);
                }
                break;
            case PacketId.ID_SC_SEND_NOTICE:
                ReadPacket.SC_SEND_NOTICE notice = new ReadPacket.SC_SEND_NOTICE(frame, BEGIN);
                // The texts go into NoticeUI's static fields first, because ShowNoticeUI takes no
                // arguments.
                NoticeUI.noticeTitleText = notice.NoticeTitle;
                NoticeUI.noticeContentsText = notice.NoticeContents;
                NoticeUI.ShowNoticeUI();
                break;
            case PacketId.ID_SC_SEND_GAMESERVER_NOTICE:
                ReadPacket.SC_SEND_GAMESERVER_NOTICE serverNotice = new ReadPacket.SC_SEND_GAMESERVER_NOTICE(frame, BEGIN);
                GameServerNoticeUI.noticeTitleText = serverNotice.noticeTitle;
                GameServerNoticeUI.noticeContentsText = serverNotice.noticeContents;
                GameServerNoticeUI.ShowNoticeUI();
                // The event notice texts are only stored; this packet opens no event notice
                // window.
                EventNoticeUI.noticeTitleText = serverNotice.eventNoticeTitle;
                EventNoticeUI.noticeContentsText = serverNotice.eventNoticeContents;
                break;
            case PacketId.ID_SC_CURRENT_WORLDBOSS:
                ReadPacket.SC_CURRENT_WORLDBOSS worldBoss = new ReadPacket.SC_CURRENT_WORLDBOSS(frame, BEGIN);
                CurrentWorldBossData current = SingletonFactory<PersistantFromLobby>.Ins().CurrentWorldBoss;
                current.WorldBossSerialNo = worldBoss.worldBossSerialNo;
                current.WorldBossTemplateId = worldBoss.worldBossTemplateId;
                current.WorldBossStatus = worldBoss.worldBossStatus;
                current.WorldBossBeginTick = worldBoss.beginTick;
                current.WorldBossEndTick = worldBoss.endTick;
                current.TryEnterCount = worldBoss.tryCount;
                current.LastEnterTick = worldBoss.lastEnterTick;
                current.UserTopDamagePoint = worldBoss.myTopDamagePoint;
                current.UserRank = worldBoss.myRank;
                current.UserRankPercentage = worldBoss.myRankPercentage;
                current.LastWeekUserWorldBossStatus = worldBoss.lastWorldBossStatus;
                current.WorldBossCurrentHp = worldBoss.currentHp;
                current.WorldBossMaxHp = worldBoss.maxHp;
                current.LastWorldBossBeginTick = worldBoss.LastBeginTick;
                current.LastWorldBossInitialEndTick = worldBoss.LastInitialEndTick;
                // All world boss fields are replaced before the flag is raised and the observer
                // event fires, so listeners see the whole update at once.
                current.NeedRefreshWorldBossUI = true;
                SingletonFactory<ObserverManager>.Ins().NotifyObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_CURRENT_WORLDBOSS_PACKET);
                break;
            case PacketId.ID_SC_BATTLE_ENDED:
                ReadPacket.SC_BATTLE_ENDED battleEnded = new ReadPacket.SC_BATTLE_ENDED(frame, BEGIN);
                // The result is stored before EndBattle runs. Only WIN counts as the user's win;
                // every other BATTLERESULT reaches EndBattle as false.
                SingletonFactory<PersistantFromLobby>.Ins().BattleEndResult.SetBattleEnded(battleEnded);
                BattleStageManager.DoAction(stage => stage.EndBattle(battleEnded.userPartyWin == BATTLERESULT.WIN));
                break;
            case PacketId.ID_SC_MAPSTAGE_CLEARED_REWARD:
                // The packet's body is not read; its arrival alone starts the next stage.
                BattleStageManager.DoAction(stage => stage.BeginNextStage());
                break;
            case PacketId.ID_SC_LOAD_CONTINUE_BATTLE:
                foreach (ReadPacket.SC_LOAD_CONTINUE_BATTLE.userHeroAndEnemyHpListTuple hp in new ReadPacket.SC_LOAD_CONTINUE_BATTLE(frame, BEGIN).userHeroAndEnemyHpListTupleList)
                {
                    // Each entry sets the current and max HP of the hero at that position.
                    SingletonFactory<BattleHeroDataManager>.Ins().setHeroHpInfo((HERO_POS)hp.heroPos, hp.curHP, hp.maxHP);
                }
                break;
            case PacketId.ID_SC_LOAD:
                ReadPacket.SC_LOAD load = new ReadPacket.SC_LOAD(frame, BEGIN);
                BattleStageManager.DoAction(stage => stage.LoadBattle(load));
                break;
            case PacketId.ID_SC_HERO_SKILLCOOLTIME:
                ReadPacket.SC_HERO_SKILLCOOLTIME cool = new ReadPacket.SC_HERO_SKILLCOOLTIME(frame, BEGIN);
                // A cool time for a hero position with no UserInfo is ignored.
                UserInfo userInfo = UserInfo.UserInfoList.Find(info => info.UserInfo_HeroPos == (HERO_POS)cool.heroPos);
                if (userInfo != null)
                {
                    // The skill's reservation mark is cleared before its remaining cool time is
                    // set.
                    userInfo.SetSkillIconReservation(cool.skillTemplateId, false);
                    userInfo.SetHeroLeftSkillCooltime(cool.skillTemplateId, cool.afterMilliseconds);
                }
                break;
            case PacketId.ID_SC_CASTSKILL_ACTIVATEEFFECT:
                SingletonFactory<BattleOrderManager>.Ins().AddCastSkillActivateEffect(new ReadPacket.SC_CASTSKILL_ACTIVATEEFFECT(frame, BEGIN));
                break;
            case PacketId.ID_SC_CURRENT_PVP:
                // Only an observer event is raised; the packet's body is not read.
                SingletonFactory<ObserverManager>.Ins().NotifyObserverEvent(E_OBSERVER_EVENT.EOE_RECEIVE_CURRENT_PVP_PACKET);
                break;
            default:
                // An unknown packet id is logged and skipped; its frame is already off the buffer.
                DebugLogHelper.Log("PacketHandlerProcessor: no handler for packet " + packetId);
                break;
        }
    }

    // The user's heroes or items as the server sends them: the whole list anew (clearCache), or
    // each one sent in place of the kept one that is the same.
    static void KeepReceived<T>(List<T> kept, bool clearCache, List<T> received, Func<T, T, bool> isSame)
    {
        if (clearCache)
        {
            kept.Clear();
        }
        foreach (T value in received)
        {
            // Removing every match first means the value sent last wins, and a replaced entry
            // moves to the end. For example, kept [A1, B1] and received [B2, C1] give [A1, B2,
            // C1].
            kept.RemoveAll(old => isSame(old, value));
            kept.Add(value);
        }
    }

    public void SendToServer_PacketVersionMD5()
    {
        // Sends this build's packet version hash together with the market type and the device
        // number field.
        Send(SendPacket.CS_PACKETVERSIONMD5.MakePacket(mSendBuffer, PacketVersion.CURRENT_VERSION_MD5, AppMarketConfig.Ins.GetCurrentAppMarketType(), PhoneCID.DevicePhoneNumber));
    }

    public void SendToServer_AnonymousLogin(E_LOGIN_SERVICE_TYPE loginServiceType, string credential)
    {
        // Two string fields are sent empty and the deck tab takes its default.
        // Application.platform is cast straight to DEVICE_OS, so the two enums must share values.
        Send(SendPacket.CS_REQUEST_ANONYMOUS_LOGIN.MakePacket(mSendBuffer, loginServiceType, credential, string.Empty, string.Empty, (DEVICE_OS)Application.platform, default(MYDECK_TAB)));
    }

    public void SendToServer_UserNickname(string nickName)
    {
        Send(SendPacket.CS_SAVE_USER_NICKNAME.MakePacket(mSendBuffer, nickName));
    }

    public void SendToServer_SaveUserOption(bool isNightPushOn, bool isEventPushOn)
    {
        Send(SendPacket.CS_SAVE_OPTION.MakePacket(mSendBuffer, isNightPushOn, isEventPushOn));
    }

    public void SendToServer_CS_ON_LOBBY_QUERY_TO_SERVER()
    {
        Send(SendPacket.CS_ON_LOBBY_QUERY_TO_SERVER.MakePacket(mSendBuffer));
    }

    public void SendToServer_CS_MAKING_HERO(int makingHeroId)
    {
        Send(SendPacket.CS_MAKING_HERO.MakePacket(mSendBuffer, makingHeroId));
    }

    public void SendToServer_CS_MAKING_EQUIP_ITEM(int makingEquipItemId)
    {
        Send(SendPacket.CS_MAKING_EQUIP_ITEM.MakePacket(mSendBuffer, makingEquipItemId));
    }

    public void SendToServer_GetCurrentPVP()
    {
        Send(SendPacket.CS_GET_CURRENT_PVP.MakePacket(mSendBuffer));
    }

    public void SendToServer_CS_HERO_REQUESTUSESKILL(HERO_POS heroPos, int skillTemplateId)
    {
        // The hero position is sent as its int value.
        Send(SendPacket.CS_HERO_REQUESTUSESKILL.MakePacket(mSendBuffer, (int)heroPos, skillTemplateId));
    }

    public void SendToServer_GetCurrentWorldBoss()
    {
        Send(SendPacket.CS_GET_CURRENT_WORLDBOSS.MakePacket(mSendBuffer));
    }

    // Asks the server for the battle of the map.
    public void SendToServer_CS_LOAD(SA.common.Datas.BattleDefine.BATTLETYPE battleType, int mapId)
    {
        // Only the battle type and map id carry data. Every other field is zero, false, a default
        // enum or an empty remapping list.
        Send(SendPacket.CS_LOAD.MakePacket(mSendBuffer, battleType, mapId, default(MYDECK_TAB), false, 0, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, false, 0, false, 0L, 0L, default(E_FRIENDSTATUS), new List<SendPacket.CS_LOAD.userHeroPosRemappingList>()));
    }

    public void SendToServer_CS_BATTLE_BEGIN()
    {
        Send(SendPacket.CS_BATTLE_BEGIN.MakePacket(mSendBuffer));
    }

    public void SendToServer_CS_BATTLESTAGE_BEGIN(int elapsedMilliseconds)
    {
        Send(SendPacket.CS_BATTLESTAGE_BEGIN.MakePacket(mSendBuffer, elapsedMilliseconds));
    }

    public void SendToServer_GetWorldBossRanking(int rankingBegin, int rankingCount)
    {
        // The last flag is always false from this method.
        Send(SendPacket.CS_GET_WORLDBOSS_RANKING.MakePacket(mSendBuffer, rankingBegin, rankingCount, false));
    }

    public void SendToServer_CS_ADMINCOMMAND(ADMINCOMMAND adminCommand, int commandArgInt1, int commandArgInt2, float commandArgFloat1 = 0f, float commandArgFloat2 = 0f)
    {
        // The float arguments default to 0, and the string argument is always empty.
        Send(SendPacket.CS_ADMINCOMMAND.MakePacket(mSendBuffer, adminCommand, commandArgInt1, commandArgInt2, commandArgFloat1, commandArgFloat2, string.Empty));
    }

    public void SendToServer_CS_CONNECTED_ACCOUNTS()
    {
        Send(SendPacket.CS_CONNECTED_ACCOUNTS.MakePacket(mSendBuffer));
    }

    public void SendToServer_RequestCredentialVerification(E_LOGIN_SERVICE_TYPE loginServiceType, string credentialToVerify)
    {
        Send(SendPacket.CS_REQUEST_CREDENTIAL_VERIFICATION.MakePacket(mSendBuffer, loginServiceType, credentialToVerify));
    }
}
