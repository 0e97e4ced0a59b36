/// <summary>
/// What the player's finger does to the third-person camera: turns it round the hero and moves
/// it up and back.
/// </summary>
public static class PlayerControlByFinger
{
    // Radians round the hero.
    public static float CameraRotateAngle;
    public static float CameraHeightDelta;
    public static float CameraDistanceDelta;
}
