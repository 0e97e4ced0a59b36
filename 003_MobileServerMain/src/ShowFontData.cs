using UnityEngine;

/// <summary>
/// A number or word to float over a hero in battle: damage, a critical hit, a counter attack, a
/// level up, or a text with or without its own colour.
/// </summary>
public class ShowFontData
{
    public enum E_SHOW_FONT_TYPE
    {
        NORMAL_FONT_NO_COLOR,
        NORMAL_FONT_WITH_COLOR,
        DAMAGE_FONT,
        CRITICAL_DAMAGE_FONT,
        COUNTER_ATTACK_FONT,
        LEVEL_UP_FONT,
    }

    public E_SHOW_FONT_TYPE FontType;
    public string PrefabPath;
    public string ShowMessage;
    public bool IsUseAnimation;
    public Color FontColor = Color.white;
}
