using UnityEngine;

/// <summary>
/// The game's helpers over NGUI's widgets: null-safe texts and sprites, click events on children.
/// </summary>
public static class NGUIExtensionHelper
{
    public static void SetText(this UILabel label, string text)
    {
        if (label != null)
        {
            label.text = text ?? string.Empty;
        }
    }

    // The text, put into the label's display string (the StrSheet_LabelDisplay row named after
    // the label) where the sheet has one.
    public static void SetTextUseLabelDisplay(this UILabel label, string text)
    {
        if (label == null)
        {
            return;
        }
        DataSheet.StrSheet_LabelDisplay row = SingletonFactory<DataSheet>.Ins().GetStrSheet_LabelDisplay(label.name);
        label.SetText(row != null ? row.DisplayStr.SetParams(text) : text);
    }

    // Leaves the sprite as it is when there is no name.
    public static void SetSafeSpriteName(this UISprite sprite, string spriteName)
    {
        if (sprite != null && !string.IsNullOrEmpty(spriteName))
        {
            sprite.spriteName = spriteName;
        }
    }

    public static void FindChildAndAddClickEvent(this GameObject gameObject, string name, UIEventListener.VoidDelegate clickDelegate, DataSheet.E_SYSTEM_SOUND clickSound = DataSheet.E_SYSTEM_SOUND.NONE)
    {
        UIEventListenerHelper.OnClickEvent(gameObject.FindChild(name), clickDelegate, clickSound);
    }
}
