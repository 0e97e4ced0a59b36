/// <summary>
/// One entry of a battle's game log, kept with the battle's end data for saving.
/// </summary>
public class GameLogTuple
{
}
