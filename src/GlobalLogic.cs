/*
 * Counts temporary boosters per spell; a spell not yet present starts at zero, so repeated adds
 * accumulate.
 */
using System.Collections.Generic;

public static class GlobalLogic {
	static Dictionary<SpellKind, int> tempBoosters = new Dictionary<SpellKind, int>();

	public static void AddTempBooster(SpellKind spellKind, int count) {
		int current;
		tempBoosters.TryGetValue(spellKind, out current);
		tempBoosters[spellKind] = current + count;
	}
}
