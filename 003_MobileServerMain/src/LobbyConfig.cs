/// <summary>
/// The lobby's settings that ship with the game: the tap collider of its extra characters.
/// </summary>
public class LobbyConfig
{
    public static readonly LobbyConfig Ins = new LobbyConfig();

    public float ExtraCharacterHeight = 1.6f;
    public float ExtraCharacterRadus = 0.4f;
    public float ExtraCharacterSlopeLimit = 45f;
    public float ExtraCharacterStepOffset = 0.3f;
}
