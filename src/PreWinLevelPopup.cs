/*
 * Shows a short victory popup after a level is won and closes it by itself after a timeout. An
 * open level pause popup is closed first. When this popup is missing, the close callback runs at
 * once so the caller's flow still goes on.
 */
using UnityEngine;
using System;
using GM;

public class PreWinLevelPopup : IngamePopup
{
    public UILabel livesLabel;
    public UILabel loseTextLabel;
    public UILabel winLabel;

    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(PreWinLevelPopup));
    }

    public static void ShowPopup(Action onClose = null)
    {
        if (!PopupExists()) {
			if (onClose != null) {
				onClose();
			}
			return;
		}
		
		PreWinLevelPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(PreWinLevelPopup), 0) as PreWinLevelPopup;
		popup.SetTextsAndAutoClose();
		popup.onClose = onClose;
		
		popup.CheckPausePopups();
		popup.StartAnimation();
    }

    private void CheckPausePopups()
    {
		LevelPausePopup.CloseInstance(); 
    }

    internal void SetTextsAndAutoClose()
    {
        if (winLabel != null)
        {
            // The localized victory text takes the player's gender form as its first format
            // argument.
            winLabel.text = string.Format(Localization.Get("VictoryO"), LanguageUtils.GetGender(Friends.GetMyGender()));
        }

        // The close delay is 2000, or 800 when GlobalSetup.bot is set, plus 700 when the
        // win-condition label is filled; for example, a normal player with that label waits 2700.
        int closeDelay = 2000;
        if (GlobalSetup.bot)
        {
            closeDelay = 800;
        }
        if (loseTextLabel != null)
        {
            loseTextLabel.text = Localization.Get(The.levelAbstract.WinCondition.ToString());
            closeDelay += 700;
        }
        UIUtils.SetTimeout(Close, closeDelay, "PreWinAnimationAutoClose", true, false);
    }
}
