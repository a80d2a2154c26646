// Stand-in for NGUI's UIAtlas: a set of named sprites (the host fills spriteList).
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour {
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	// The sprite of that name, or null when the atlas has none.
	public UISpriteData GetSprite(string name) {
		if (string.IsNullOrEmpty(name)) return null;
		foreach (UISpriteData sprite in spriteList) {
			if (sprite != null && sprite.name == name) return sprite;
		}
		return null;
	}
}
