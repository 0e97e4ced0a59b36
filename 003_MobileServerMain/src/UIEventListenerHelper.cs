/*
 * Extension that sets a GameObject's NGUI onClick to play a system sound and then call the given
 * delegate. A null delegate makes clicks do nothing, and a null object is ignored.
 */
using System;
using UnityEngine;

using static DataSheet;

public static class UIEventListenerHelper
{
    public static void OnClickEvent(this GameObject go, UIEventListener.VoidDelegate clickDelegate, E_SYSTEM_SOUND clickSound = E_SYSTEM_SOUND.NONE)
    {
        if (go == null) {
            return;
        }

        UIEventListener lsnr = UIEventListener.Get(go);
        lsnr.onClick = (sender) => {
            if (clickDelegate == null) {
                return;
            }

            Action.Instance<BattleSoundAction>().PlaySystemSound(clickSound);
            clickDelegate(sender);
        };        
    }
}
