/*
 * A tap casts its spell on the board, but only while enabled.
 */
using UnityEngine;

public class BoosterButton : MonoBehaviour {
	public SpellKind spellKind;
	public bool highlighted;

	void OnClick() {
		if (enabled) {
			The.gameLogic.CastSpell(spellKind);
		}
	}
}
