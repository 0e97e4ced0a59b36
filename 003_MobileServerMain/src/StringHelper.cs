using System.Collections.Generic;

/// <summary>
/// Text helpers shared by the screens.
/// </summary>
public static class StringHelper
{
    // Replaces each of replaceParams, in order, by the value at the same place in replaceValues.
    public static string ReplaceString(string text, List<string> replaceParams, List<string> replaceValues)
    {
        if (text == null)
        {
            return string.Empty;
        }
        for (int i = 0; i < replaceParams.Count && i < replaceValues.Count; i++)
        {
            text = text.Replace(replaceParams[i], replaceValues[i]);
        }
        return text;
    }
}
