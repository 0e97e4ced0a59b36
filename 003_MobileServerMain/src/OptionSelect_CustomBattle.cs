/*
 * Puts a clickable "Custom Battle" label on an option panel. Clicking it closes the enclosing
 * OptionUI window, and once the window is closed it opens the test option UI.
 */
using UnityEngine;

public class OptionSelect_CustomBattle : OptionSelectBase
{
    #region public func
    override public void Make_ClickableView(GameObject parent, UIFont font)
    {
        // With no parent or font nothing is created, so label stays null and Refresh_View does
        // nothing.
        if(parent == null || font == null)
        {
            return;
        }
        label = NGUITools.AddChild<UILabel>(parent);
        label.name = this.GetType().Name;
        label.bitmapFont = font;
        // The text is set before MakePixelPerfect so the label is sized to the text.
        Refresh_View();
        label.MakePixelPerfect();
        NGUITools.AddWidgetCollider(label.gameObject);
        UIEventListenerHelper.OnClickEvent(label.gameObject,  
            OnClickHandler,
		    DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL
            );

    }

    #endregion
    protected override void Refresh_View()
    {
        if (label == null)
        {
            return;
        }
        label.text = "Custom Battle";
    }
    /// <summary>
    /// One static handler is shared by every instance and holds no per-instance state. It finds the
    /// OptionUI from the clicked object.
    /// </summary>
    static UIEventListener.VoidDelegate OnClickHandler = delegate(GameObject sender)
    {
        OptionUI optionUI = NGUITools.FindInParents<OptionUI>(sender);
        if (optionUI != null)
        {
            // The test UI is opened in the close callback, after the window has closed.
            optionUI.ForceCloseWindow( delegate()
                {
                    TestUISetup.ShowTestOptionUI();
            });
        }
    };

    public OptionSelect_CustomBattle()
    {
    }
}
