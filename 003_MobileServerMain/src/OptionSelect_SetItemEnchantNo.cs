/*
 * Puts a debug label on an option panel. Clicking it closes the OptionUI window and then opens a
 * ChannelUI list of enchant numbers. Picking an entry sends the SETITEMENCHANTNO admin command to
 * the server with the chosen number. The list and its index map are built fresh each time the
 * window closes, and the selection callback captures them.
 */
using System.Collections.Generic;
using static DataSheet;
using UnityEngine;

public class OptionSelect_SetItemEnchantNo : OptionSelectBase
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
        label.text = "set item enchant no";
    }
    /// <summary>
    /// One static handler is shared by every instance. It only acts if an OptionUI is found above
    /// the clicked object.
    /// </summary>
    static UIEventListener.VoidDelegate OnClickHandler = delegate(GameObject sender)
    {
        OptionUI optionUI = NGUITools.FindInParents<OptionUI>(sender);
        if (optionUI != null)
        {
            optionUI.ForceCloseWindow( delegate()
                {
                    List<string> infoOrder =new List<string>();
                    Dictionary<int, int> enchantNoMap = new Dictionary<int, int>();
                    int mapIndex = 0;
                    // The bound is inclusive, so the list has 11 entries, "0" through "10".
                    for(int i=0; i<=10; ++i)
                    {
                        infoOrder.AddListVal(i.ToString());
                        // The list position maps to the enchant value. Since both start at 0 and
                        // step by 1, they are equal; for example, index 4 maps to 4.
                        enchantNoMap.AddVal(mapIndex, i);
                        mapIndex++;
                    }
                    ChannelUI.ShowChannelUI("set item enchantNo", infoOrder, 
                        delegate(GameObject channelBtn, int index)
                        {
                            // The list index is turned back into the enchant value through
                            // enchantNoMap, and the second argument is always 0.
                            UnitySingletonPersistent<PacketHandlerProcessor>.Ins().SendToServer_CS_ADMINCOMMAND(
                                ADMINCOMMAND.ADMINCOMMAND_SETITEMENCHANTNO,
                                enchantNoMap.GetVal(index),
                                0);    
                        }
                    );
            });
        }
    };

    public OptionSelect_SetItemEnchantNo()
    {
    }
}
