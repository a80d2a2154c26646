using System;

// Offers a spell (booster): buy it, then cast it.
public class SpellPopup : IngamePopup {
	public bool castDialogAfterBuy;
	public bool instantCast;

	protected SpellKind spellKind;
	protected LevelConfigAbstract level;

	public void SetSpellKind(SpellKind spellKind) {
		this.spellKind = spellKind;
	}

	public void SetLevel(LevelConfigAbstract level) {
		this.level = level;
	}

	// a, b, c, d, e: options whose meaning no caller shows yet (the one caller passes false, false, false, false, -1).
	public static void ShowPopup(SpellKind spellKind, Action onClose, bool a, bool b, bool castDialogAfterBuy, bool c, bool d, int e) {
		SpellPopup popup = Open<SpellPopup>(onClose);
		popup.SetSpellKind(spellKind);
		popup.castDialogAfterBuy = castDialogAfterBuy;
	}
}
