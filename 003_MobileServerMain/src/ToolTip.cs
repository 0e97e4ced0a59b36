/*
 * A press on the target adds a child object labelled with the text and keeps it as Current. A
 * release, or any press when isShowOnPress is false, destroys whatever tip is Current.
 */
using UnityEngine;

/// <summary>
/// A tip shown over an object while it is pressed, on the UI camera.
/// </summary>
public class ToolTip : MMBehavior
{
    public static ToolTip Current { get; private set; }
    public string Text { get; private set; }

    public static void AddOnClickToolTipShowEvent(GameObject target, Camera uiCamera, string text, bool isShowOnPress)
    {
        // Assigning onPress replaces any press handler the target already had.
        UIEventListener.Get(target).onPress = (sender, isPressed) =>
        {
            if (isPressed && isShowOnPress)
            {
                GameObject tip = NGUITools.AddChild(sender);
                tip.name = "ToolTip";
                Current = tip.AddComponent<ToolTip>();
                Current.Text = text;
                tip.AddComponent<UILabel>().text = text;
            }
            else if (Current != null)
            {
                Destroy(Current.gameObject);
                Current = null;
            }
        };
    }
}
