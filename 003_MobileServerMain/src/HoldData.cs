/// <summary>
/// Data that is worked out once and then held: InitializeHoldData fills it and sets
/// HoldDataInited.
/// </summary>
public abstract class HoldData
{
    protected bool HoldDataInited;

    public abstract void InitializeHoldData();
}
