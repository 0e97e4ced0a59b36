/*
 * Puts a toggle label on an option panel for the ShowAreaMovingMap flag, which is kept in the
 * shared PersistantFromLobby options. Each click flips the flag. Refresh_View then rewrites the
 * label so it always shows the current value.
 */
using static DataSheet;
using UnityEngine;

public class OptionSelect_MovingBGMap : OptionSelectBase
{
    #region public func
    override public void Make_ClickableView(GameObject parent, UIFont font)
    {
        if(parent == null || font == null)
        {
            return;
        }
        label = NGUITools.AddChild<UILabel>(parent);
        label.name = this.GetType().Name;
        label.bitmapFont = font;
        // The label is filled before MakePixelPerfect so it is sized to the current flag's text.
        Refresh_View();
        label.MakePixelPerfect();
        NGUITools.AddWidgetCollider(label.gameObject);
        UIEventListenerHelper.OnClickEvent(label.gameObject, 
            delegate(GameObject sender)
            {
                // The flag lives in the shared singleton, so other readers of it see the change.
                SingletonFactory<PersistantFromLobby>.Ins().BHSOption.ShowAreaMovingMap
                    = ! SingletonFactory<PersistantFromLobby>.Ins().BHSOption.ShowAreaMovingMap;
                // Refresh is needed after the flip, or the label would still show the old state.
                Refresh_View();
            },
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
        // When true the label reads "Moving BGMap", and when false it reads "NO BGMap".
        if (SingletonFactory<PersistantFromLobby>.Ins().BHSOption.ShowAreaMovingMap)
        {
            label.text = "Moving BGMap";
        }
        else
        {
            label.text = "NO BGMap";
        }
    }
}   // class OptionSelect_MovingBGMap
