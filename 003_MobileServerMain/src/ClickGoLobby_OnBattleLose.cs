using UnityEngine;

/// <summary>
/// A battle result's OK button: clicking it leaves the battle for the lobby.
/// </summary>
public class ClickGoLobby_OnBattleLose : MMBehavior
{
    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = sender =>
        {
            SingletonFactory<PersistantFromLobby>.Ins().GoLobbySceneAndShowLobbyUI(LobbyUI.E_SHOW_LOBBY_UI.NONE);
        };
    }
}
