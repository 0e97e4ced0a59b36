/// <summary>
/// The game speeds that ship with the game: outside battle, and the battle's speed steps.
/// </summary>
public class GameSpeedConfig
{
    public static readonly GameSpeedConfig Ins = new GameSpeedConfig();

    public float BaseNormalGameSpeed = 1.0f;
    public float BaseBattleGameSpeed = 1.0f;
    public float SpeedUpBattleGameSpeed = 2.0f;
    public float SpeedUpBattleGameSpeed4x = 4.0f;
}
