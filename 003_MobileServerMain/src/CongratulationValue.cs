/// <summary>
/// One congratulation waiting for the lobby: why, and its value (a rank, a hero, a map).
/// </summary>
public class CongratulationValue
{
    public E_CONGRATULATION CongratulationType;
    public int CongratulationArgument;
}
