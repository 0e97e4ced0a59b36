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

    void Awake()
    {
        StaticClassDataHelper<LobbyUI>.SetStaticClass(this);
        GameObject prefab = UnitySingletonPersistent<AssetBundleManager>.Ins().LoadResource_AssetBundleOrResource<GameObject>("Art/UI/Lobby/LobbyUI");
        if (prefab != null)
        {
            NGUITools.AddChild(gameObject, prefab);
        }
    }

    // After the scene's load, which stops the event manager's checks until the server's answer to
    // the lobby's query starts them again.
    void Start()
    {
        // The NPC's talk on entering the lobby shows through NpcUI.
        UnitySingletonPersistent<NpcEventManager>.Ins().AddEventListener(DataSheet.E_WHEN_WILL_DO.WHEN_ENTER_LOBBY, SingletonFactory<PlayGuideEventManager>.Ins());
        UnitySingletonPersistent<NpcEventManager>.Ins().AddEventWhen(DataSheet.E_WHEN_WILL_DO.WHEN_ENTER_LOBBY);
        PacketHandlerProcessor.Ins().SendToServer_CS_ON_LOBBY_QUERY_TO_SERVER();
    }

    void OnDestroy()
    {
        StaticClassDataHelper<LobbyUI>.Clear();
    }
}
