/// <summary>
/// The names of the dummies models carry: where a final skill's enemy stands, where a hit lands.
/// </summary>
public static class Dummy
{
    public const string DummyEnemy = "DummyEnemy";
    public const string DummyReadHit = "DummyReadHit";
}
