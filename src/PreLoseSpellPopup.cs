/*
 * Offers a spell just before a level is lost. The preloaded popup gets the spell, the current
 * level and a localized reason for losing, and is set to cast at once. With no such popup, it
 * falls back to the generic spell popup with the same spell, close callback and cast-after-buy
 * flag.
 */
using UnityEngine;

public class PreLoseSpellPopup : SpellPopup
{
    [SerializeField]
    public UILabel loseTextLabel;

    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(PreLoseSpellPopup));
    }

    public static void ShowPopup(LostCondition lostCondition, SpellKind spellKind, bool castDialogAfterBuy = true,
        System.Action onClose = null)
    {
		if (PopupExists()) {
			PreLoseSpellPopup popup = PrefabLibrary.GetPreloadedPopup(typeof(PreLoseSpellPopup), 0) as PreLoseSpellPopup;
			popup.SetSpellKind(spellKind);
			popup.onClose = onClose;
			popup.castDialogAfterBuy = castDialogAfterBuy;
			popup.SetLevel(The.levelAbstract);
			popup.instantCast = true;
			popup.SetLostCondition(lostCondition);
			popup.StartAnimation();
		} else {
			Debug.LogWarning("No PRELOSE SPELL POPUP found! - showing default spell popup");
			SpellPopup.ShowPopup(spellKind, onClose, false, false, castDialogAfterBuy, false, false, -1);
		}
    }

    internal void SetLostCondition(LostCondition lostCondition) {
        if (loseTextLabel != null) {
			// The lost condition's enum name is used directly as the localization key.
			loseTextLabel.text = Localization.Get(lostCondition.ToString());
		}
    }
}
