using UnityEngine;

namespace Assets.__Scripts.GuiScripts.Gui.Popups {
	// The pictures of the level's opponents.
	public static class VersusImages {
		// Shows monsterKind's picture of that kind in sprite: the art asset "Versus/<kind>/<monster>" (none when not shipped).
		public static void SetTexture(UI2DSprite sprite, ref MonsterKind monsterKind, VersusImageKind kind) {
			sprite.sprite2D = Resources.Load<Sprite>("Versus/" + kind + "/" + monsterKind);
		}
	}
}
