/// <summary>
/// The difficulty an area of the world map is played at.
/// </summary>
public enum E_AREA_DIFFICULTY
{
    EAD_NORMAL,
    EAD_HARD,
}
