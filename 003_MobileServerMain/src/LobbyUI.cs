using UnityEngine;

/// <summary>
/// The lobby scene's screen: it lays out the lobby's view, with its buttons and top bar, asks the
/// server what the lobby shows on entry and starts the lobby's events.
/// </summary>
public class LobbyUI : MMBehavior
{
    // What the lobby shows first when it opens.
    public enum E_SHOW_LOBBY_UI
    {
        NONE,
    }

    // The lobby's buttons a guide's indication can point at.
    static readonly System.Collections.Generic.Dictionary<DataSheet.E_INDICATE_UI, string> INDICATE_BUTTONS = new System.Collections.Generic.Dictionary<DataSheet.E_INDICATE_UI, string>
    {
        { DataSheet.E_INDICATE_UI.E_INDICATE_ENTERMAP, "44_lobby_entermap_btn" },
        { DataSheet.E_INDICATE_UI.E_INDICATE_SHOP, "19-20_lobby_shop" },
        { DataSheet.E_INDICATE_UI.E_INDICATE_PARTY_DECK, "11-12_lobby_partyDeck_btn" },
        { DataSheet.E_INDICATE_UI.E_INDICATE_ITEM_INVENTORY_UI, "19-21_lobby_Inventory" },
        { DataSheet.E_INDICATE_UI.E_INDICATE_ACHIEVEMENT_UI, "19-21_lobby_Achievement" },
        { DataSheet.E_INDICATE_UI.E_INDICATE_MAKE_ITEM_UI, "19-20_lobby_MakeItem" },
        { DataSheet.E_INDICATE_UI.E_INDICATE_KNIGHT, "19-21_lobby_Knight" },
        { DataSheet.E_INDICATE_UI.E_INDICATE_INSTANCEDUNGEON, "44_lobby_instancedungeon_btn" },
    };

    void Awake()
    {
        StaticClassDataHelper<LobbyUI>.SetStaticClass(this);
        GameObject prefab = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>(UIWindowConfig.Ins.LobbyUI.PrefabPath);
        if (prefab != null)
        {
            NGUITools.AddChild(gameObject, prefab);
        }
        foreach (System.Collections.Generic.KeyValuePair<DataSheet.E_INDICATE_UI, string> button in INDICATE_BUTTONS)
        {
            Unity3dHelper.FindChildAndDoAction(gameObject, button.Value, sender => UnitySingletonPersistent<PlayGuideHelper>.Ins().AddButtonForPlayGuideMap(button.Key, sender));
        }
    }

    // After the scene's load, which stops the event manager's checks until the server's answer to
    // the lobby's query starts them again.
    void Start()
    {
        // The NPC's talk on entering the lobby, or on the way back from a map battle, shows through
        // NpcUI.
        UnitySingletonPersistent<NpcEventManager>.Ins().AddEventListener(DataSheet.E_WHEN_WILL_DO.WHEN_ENTER_LOBBY, SingletonFactory<PlayGuideEventManager>.Ins());
        UnitySingletonPersistent<NpcEventManager>.Ins().AddEventListener(DataSheet.E_WHEN_WILL_DO.WHEN_MAP_BATTLE_END, SingletonFactory<PlayGuideEventManager>.Ins());
        UnitySingletonPersistent<NpcEventManager>.Ins().AddEventWhen(DataSheet.E_WHEN_WILL_DO.WHEN_ENTER_LOBBY);
        PacketHandlerProcessor.Ins().SendToServer_CS_ON_LOBBY_QUERY_TO_SERVER();
        SingletonFactory<WindowManager>.Ins().RefreshLobbyTopBar();
    }

    void OnDestroy()
    {
        StaticClassDataHelper<LobbyUI>.Clear();
    }
}
