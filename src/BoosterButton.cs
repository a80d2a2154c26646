using UnityEngine;

public class BoosterButton : MonoBehaviour {
	public SpellKind spellKind;

	void OnClick() {
		The.gameLogic.CastSpell(spellKind);
	}
}
