/// <summary>
/// The battle camera's state as the skills read it: whether hits may slow the game, and whether a
/// camera pan is playing (none is: the camera stands still here).
/// </summary>
public class BattleCameraAction
{
    public bool CamSlowEnable = true;
    public bool IsPlayingCameraPanAction;
}
