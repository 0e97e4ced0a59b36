/*
 * Puts an "Initialize" label on an option panel. Clicking it closes the OptionUI window and then
 * shows a confirm popup with localized title and body. On OK, ClickInitPopup sends the
 * character-init admin command to the server, resets the lobby's persistent state toward the intro
 * scene, and clears the achievement display.
 */
using static DataSheet;
using UnityEngine;

public class OptionSelect_Initialize : OptionSelectBase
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
        // The text is set here directly. Refresh_View is empty, so the label never changes after
        // it is made.
        label.text = "Initialize";
        label.MakePixelPerfect();
        NGUITools.AddWidgetCollider(label.gameObject);
        UIEventListenerHelper.OnClickEvent(label.gameObject, 
            delegate(GameObject sender)
            {
                OptionUI optionUI = NGUITools.FindInParents<OptionUI>(sender);
                if (optionUI != null)
                {
                    optionUI.ForceCloseWindow( delegate()
                        {
                            // ClickInitPopup is passed as the popup's result callback and gets
                            // whether OK was pressed.
                            PopupManager.ShowPopup(
                                SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.POPUP_LOBBY_INIT_TITLE),
                                SingletonFactory<DisplayStringHelper>.Ins().GetDisplayString(E_DisplayString.POPUP_LOBBY_INIT_BODY),
                                PopupManager.PopupType.CONFIRM_POPUP,
                                ClickInitPopup
                            );
                    });
                }
            },
		    DataSheet.E_SYSTEM_SOUND.BUTTON_SMALL
            );
    }
    /// <summary>
    /// Cancel or any other non-OK result does nothing.
    /// </summary>
    void ClickInitPopup(bool IsOkButton)
    {
        if (IsOkButton)
        {
            // The init command is sent with both numeric arguments set to zero.
            UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_CS_ADMINCOMMAND(
                ADMINCOMMAND.ADMINCOMMAND_CHARACTERINIT,
                0,
                0
            );

            PersistantFromLobby.ResetAllGotoIntroScene();
            // DoAction runs Clear on the AchievementShow that StaticClassDataHelper provides, so
            // old achievement entries are dropped.
            StaticClassDataHelper<AchievementShow>.DoAction( delegate (AchievementShow achievementShow) 
            {
                achievementShow.Clear();
            });
        }
    }
    #endregion
    protected override void Refresh_View()
    {
    }
}   // class OptionSelect_Initialize
