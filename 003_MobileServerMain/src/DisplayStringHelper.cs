/// <summary>
/// The game's display texts, from the StrSheet_DisplayString sheet. A text the sheet lacks shows
/// as its id, so a missing row is seen on screen.
/// </summary>
public class DisplayStringHelper : SingletonFactory<DisplayStringHelper>
{
    public string GetDisplayString(E_DisplayString displayString)
    {
        DataSheet.StrSheet_DisplayString row = SingletonFactory<DataSheet>.Ins().GetStrSheet_DisplayString(displayString.ToString());
        return row != null ? StringPlaceholderManager.Process(row.MessageStr) : displayString.ToString();
    }

    public string GetDisplayStringWithParam(E_DisplayString displayString, params object[] param)
    {
        return GetDisplayString(displayString).SetParams(param);
    }
}
