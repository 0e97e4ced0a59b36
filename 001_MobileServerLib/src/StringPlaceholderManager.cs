/*
 * Replaces {@heroDispName:N} and {@itemDispName:N} placeholders with display names looked up in
 * DataSheet by the numeric id. Init must run before Process has any effect.
 */
using System.Text.RegularExpressions;

public class StringPlaceholderManager
{
    private static Regex regex;

    public static void Init()
    {
        var pattern = string.Join("|", new string[] { @"{@heroDispName:(?<heroId>\d+)}", @"{@itemDispName:(?<itemId>\d+)}", });
        regex = new Regex(pattern);
    }

    public static string Process(string input)
    {
        // Before Init, or for null input, the text comes back unchanged.
        if (regex == null || input == null) return input;

        return regex.Replace(input, match =>
        {
            var heroIdString = match.Groups["heroId"].Value;
            var itemIdString = match.Groups["itemId"].Value;
            var heroId = 0;
            var itemId = 0;

            // Only the matched alternative's group is non-empty, so TryParse picks the branch. For
            // example, {@itemDispName:7} fails the hero parse and looks up item 7. Unknown or
            // overflowing ids become an empty string.
            if (int.TryParse(heroIdString, out heroId))
            {
                var heroData = DataSheet.Ins().GetHeroData(heroId);
                return heroData != null ? heroData.HeroDispName : string.Empty;
            }
            else if (int.TryParse(itemIdString, out itemId))
            {
                var itemData = DataSheet.Ins().GetItemData(itemId);
                return itemData != null ? itemData.ItemDispName : string.Empty;
            }

            return string.Empty;
        });
    }
}
