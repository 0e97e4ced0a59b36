using System.Xml;
using UnityEngine;
using MobileServerLib;

/// <summary>
/// The intro scene's script: it loads the data sheets, starts the parts that need them, connects
/// to the game server (the address and port are the ListenGameClient settings), passes the
/// version check, logs in as a guest and, with the user's data, goes on to the lobby.
/// </summary>
public class FirstInit : MMBehavior
{
    // The data sheets: one XML document whose root holds one element a sheet, in the order they
    // must be read (a string sheet after the sheet it names).
    public const string DATASHEET_PATH = "DataSheet/DataSheet";

    void Start()
    {
        SingletonFactory<RandomHelper>.Ins().InitializeOnStart();
        SingletonFactory<SoundHelper>.Ins().CreateAudioComponent();
        BackKeyListenerManager.Ins();
        // Before the lobby's load, which holds its checks until the server's lobby answer.
        UnitySingletonPersistent<NpcEventManager>.Ins();
        // A second intro (the admin menu's Initialize) reads the sheets onto empty tables.
        InitializeInOrder_DataSheet(true);
        SingletonFactory<PlayerData>.Ins().PlayerGameOption.SetApplicationTargetFPS();
        ConnectAndLogin();
    }

    void ConnectAndLogin()
    {
        DataSheet._Tree_SystemConfig._Tree_ListenGameClient server = SingletonFactory<DataSheet>.Ins().SystemConfig.ListenGameClient;
        PacketHandlerProcessor network = PacketHandlerProcessor.Ins();
        if (!network.Connect(Application.isEditor ? server.ConnectServerAddrEditor : server.ConnectServerAddrInternet, server.ListenGameClientPort))
        {
            return;
        }
        network.OnVersionChecked = (isValid, newPackageUrl) =>
        {
            if (!isValid)
            {
                PopupManager.ShowPopupAlertMessage(SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.NEED_NEW_PACKAGE).SetParams(newPackageUrl));
                network.Disconnect();
                return;
            }
            SingletonFactory<UserAccountHelper>.Ins().StartGuestLogin((what, isSuccess, credential) =>
            {
                if (isSuccess)
                {
                    network.SendToServer_AnonymousLogin(E_LOGIN_SERVICE_TYPE.NONE, credential);
                }
            });
        };
        // The login's data, once: a user with no nickname names itself first.
        network.OnUserDataReceived = () =>
        {
            network.OnUserDataReceived = null;
            System.Action goLobby = () => SingletonFactory<PersistantFromLobby>.Ins().GoLobbySceneAndShowLobbyUI(LobbyUI.E_SHOW_LOBBY_UI.NONE);
            if (string.IsNullOrEmpty(SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserNickName))
            {
                UserNickNameUI.ShowUserNickNameUI(goLobby);
            }
            else
            {
                goLobby();
            }
        };
        network.SendToServer_PacketVersionMD5();
    }

    /// <summary>
    /// The sheets ship in one language, the current one.
    /// </summary>
    public static E_LANGUAGE GetInitialLanguage()
    {
        return E_LANGUAGE.CURRENT;
    }

    /// <summary>
    /// Reads every sheet into DataSheet, then lets the caches built from the sheets refill. A
    /// reload (after a language change) clears the tables first.
    /// </summary>
    public static void InitializeInOrder_DataSheet(bool reload)
    {
        TextAsset text = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<TextAsset>(DATASHEET_PATH);
        if (text == null)
        {
            return;
        }

        DataSheet dataSheet = SingletonFactory<DataSheet>.Ins();
        if (reload)
        {
            dataSheet.ClearParsedDataSheet();
        }
        XmlDocument document = new XmlDocument();
        document.LoadXml(text.text);
        foreach (XmlNode sheetNode in document.DocumentElement.ChildNodes)
        {
            dataSheet.ParseDataSheet(sheetNode);
        }

        SingletonFactory<CharacterBookDataManager>.Ins().AfterReadDataSheet_PostProcessing();
        SingletonFactory<TutorialIndicateManager>.Ins().AfterReadDataSheet_PostProcessing();
        SingletonFactory<UserStackItemManager>.Ins().AfterReadDataSheet_PostProcessing();
        StringPlaceholderManager.Init();
    }
}
