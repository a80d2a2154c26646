/*
 * Finds every BoosterButton in the scene afresh on each call and acts on them by spell kind: looks
 * one up, enables just one kind or all, and sets or clears the highlight flag.
 */
using UnityEngine;

public static class BoosterPanel {
	static BoosterButton[] GetButtons() {
		return (BoosterButton[]) Object.FindObjectsOfType(typeof(BoosterButton));
	}

	public static BoosterButton GetBoosterButton(SpellKind spellKind) {
		foreach (var button in GetButtons()) {
			if (button.spellKind == spellKind) {
				return button;
			}
		}
		return null;
	}

	public static void DisableAllExcept(SpellKind spellKind) {
		foreach (var button in GetButtons()) {
			button.enabled = button.spellKind == spellKind;
		}
	}

	public static void EnableAllButtons() {
		foreach (var button in GetButtons()) {
			button.enabled = true;
		}
	}

	public static void SetHighlight(SpellKind spellKind) {
		foreach (var button in GetButtons()) {
			// The or-assignment only adds highlights: buttons already lit stay lit until
			// ClearHighlightForAllButtons.
			button.highlighted |= button.spellKind == spellKind;
		}
	}

	public static void ClearHighlightForAllButtons() {
		foreach (var button in GetButtons()) {
			button.highlighted = false;
		}
	}
}
