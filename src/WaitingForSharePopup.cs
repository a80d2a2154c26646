/*
 * Keeps one waiting-for-share popup in a static field and closes any open popup-blocked popup
 * whenever this one is shown or dismissed. The static reference is not reset here, so later shows
 * reuse the same instance.
 */
using System;
using UnityEngine;

public class WaitingForSharePopup : IngamePopup
{
    public static WaitingForSharePopup popup;

    public static void ShowPopup(Action onClose = null)
    {
        // The preloaded popup is fetched only the first time; later calls reassign onClose and
        // animate the same instance.
        if (popup == null)
        {
            popup = PrefabLibrary.GetPreloadedPopup(typeof(WaitingForSharePopup), 0) as WaitingForSharePopup;
        }
        
        Debug.Log("OpenShareInfoPopup popup");

        if (null != PopupBlockedPopup.popupBlockedPopup)
        {
            PopupBlockedPopup.popupBlockedPopup.Close();
        }

        popup.onClose = onClose;
        popup.StartAnimation();
    }

    public static void CloseShareInfoPopup()
    {
		if (popup != null) {
			popup.Close();
		}
		if (null != PopupBlockedPopup.popupBlockedPopup)
        {
            PopupBlockedPopup.popupBlockedPopup.Close();
        }
    }
}
