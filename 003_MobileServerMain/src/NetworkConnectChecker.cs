using UnityEngine;

/// <summary>
/// Watches the connection to the game server and which scene the game is in.
/// </summary>
public class NetworkConnectChecker : UnitySingletonPersistent<NetworkConnectChecker>
{
    public SCENE_NO CurrentSceneNo
    {
        get { return (SCENE_NO)Application.loadedLevel; }
    }
}
