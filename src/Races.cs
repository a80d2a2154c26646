using System;

namespace Assets.__Scripts.GuiScripts.Gui.Popups {
	public static class Races {
		// The monster that stands for a race: the one of the same name, else none.
		public static MonsterKind RaceMonster(Race race) {
			MonsterKind monsterKind;
			if (Enum.TryParse(race.ToString(), out monsterKind)) {
				return monsterKind;
			}
			return MonsterKind.None;
		}
	}
}
