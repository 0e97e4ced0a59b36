using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the widgets of an object as enabled (their own colours) or disabled (their colours
/// tinted by DisableColor).
/// </summary>
public class UIWidgetEnableColor : MMBehavior
{
    public Color DisableColor = Color.gray;
    private Dictionary<UIWidget, Color> mEnableColors;

    public void SetWidgetEnable(bool isEnable)
    {
        if (mEnableColors == null)
        {
            mEnableColors = new Dictionary<UIWidget, Color>();
            foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
            {
                mEnableColors.AddVal(widget, widget.color);
            }
        }
        foreach (KeyValuePair<UIWidget, Color> pair in mEnableColors)
        {
            if (pair.Key != null)
            {
                pair.Key.color = isEnable ? pair.Value : pair.Value * DisableColor;
            }
        }
    }
}
