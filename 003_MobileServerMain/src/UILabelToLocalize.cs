/// <summary>
/// Puts the text of its key into the label: from the display-string sheet or, by default, the
/// label-display sheet. A label that is not translated sets IsNotUseLocalize.
/// </summary>
public class UILabelToLocalize : MMBehavior
{
    public string localizeKey;
    public bool IsUseDisplayStringSheet;
    public bool IsNotUseLocalize;

    void Awake()
    {
        UILabel label = GetComponent<UILabel>();
        if (!IsNotUseLocalize && label != null)
        {
            label.SetText(GetDisplayString());
        }
    }

    // Empty when the sheet has no row for the key.
    public string GetDisplayString()
    {
        if (IsUseDisplayStringSheet)
        {
            DataSheet.StrSheet_DisplayString row = SingletonFactory<DataSheet>.Ins().GetStrSheet_DisplayString(localizeKey);
            return row == null ? string.Empty : row.MessageStr;
        }
        DataSheet.StrSheet_LabelDisplay labelRow = SingletonFactory<DataSheet>.Ins().GetStrSheet_LabelDisplay(localizeKey);
        return labelRow == null ? string.Empty : labelRow.DisplayStr;
    }
}
