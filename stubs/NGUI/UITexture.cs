// Stand-in for NGUI's UITexture: a widget showing one texture.
using UnityEngine;

public class UITexture : UIBasicSprite {
	Texture mTexture;

	public Texture mainTexture {
		get { return mTexture; }
		set { mTexture = value; }
	}
}
