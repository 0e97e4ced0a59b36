/// <summary>
/// Which side of its hero a talk balloon opens to.
/// </summary>
public enum E_BALOON_LOC
{
    LEFT_BALOON,
    RIGHT_BALOON,
}
