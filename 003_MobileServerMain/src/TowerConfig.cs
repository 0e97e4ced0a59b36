/// <summary>
/// Settings of the tower screen.
/// </summary>
public class TowerConfig
{
    public static readonly TowerConfig Ins = new TowerConfig();

    // A separator shows above every this many floors.
    public int ShowTowerSeperatorFloor = 5;
}
