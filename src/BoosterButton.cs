using UnityEngine;

public class BoosterButton : MonoBehaviour {
	public SpellKind spellKind;
}
