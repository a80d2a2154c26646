/*
 * Opens the preloaded not-enough-gold popup with a caller-supplied close callback, or only logs
 * when PopupManager has none registered.
 */
using UnityEngine;
using System;

public class NotEnoughGoldPopup : IngamePopup
{
    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(NotEnoughGoldPopup));
    }

    public static void ShowPopup(Action onClose = null)
    {
        if (PopupExists())
        {
            NotEnoughGoldPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(NotEnoughGoldPopup), 0) as NotEnoughGoldPopup;
            // Assigned on every show, so a null argument clears any callback earlier set on this
            // instance.
            popup.onClose = onClose;
            popup.StartAnimation();
        }
        else
        {
            Debug.Log("NotEnoughGoldPopup not found!");
        }
    }
}
