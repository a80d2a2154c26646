/*
 * Opens the preloaded payment-error popup, or returns after a warning when PopupManager has none
 * registered.
 */
using UnityEngine;

public class PaymentErrorPopup : IngamePopup
{
    public static void ShowPopup()
    {
        if (!PopupManager.PopupExists(typeof(PaymentErrorPopup)))
        {
            Debug.LogWarning("Popup not found: PaymentErrorPopup");
            return;
        }
        PaymentErrorPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(PaymentErrorPopup), 0) as PaymentErrorPopup;
        popup.StartAnimation();
    }
}
