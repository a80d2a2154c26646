/*
 * Shows the preloaded keyboard settings popup by starting its animation, but only after confirming
 * PopupManager knows of it; otherwise it logs an error and shows nothing.
 */
using UnityEngine;

public class KeyboardSettingsPopup : IngamePopup
{
    #region PopupManager integration

    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(KeyboardSettingsPopup));
    }

    public static void ShowPopup()
    {
        if (PopupExists())
        {
            var popup = PrefabLibrary.GetPreloadedPopup(typeof(KeyboardSettingsPopup)) as KeyboardSettingsPopup;
            popup.StartAnimation();
        }
        else
        {
            Debug.LogError("KeyboardSettingsPopup not found!");
        }
    }
    #endregion
}
