/// <summary>
/// The colour each star grade's names are written in.
/// </summary>
public class StarGradeConfig
{
    public static readonly StarGradeConfig Ins = new StarGradeConfig();

    // NGUI colour codes of grades 1 to 6.
    public string[] StarGradeColors = { "ffffff", "7fdc4c", "4ca6ff", "c05cff", "ffa31a", "ff4c4c" };

    public string WrappingColorStr(string text, DataSheet.E_STARGRADE starGrade)
    {
        int index = (int)starGrade - 1;
        if (index < 0 || index >= StarGradeColors.Length)
        {
            return text;
        }
        return string.Format("[{0}]{1}[-]", StarGradeColors[index], text);
    }
}
