// Stand-in for NGUI's UISprite: a widget showing one sprite (by name) of an atlas.
public class UISprite : UIBasicSprite {
	UIAtlas mAtlas;
	string mSpriteName;

	public UIAtlas atlas {
		get { return mAtlas; }
		set { mAtlas = value; }
	}

	public string spriteName {
		get { return mSpriteName; }
		set { mSpriteName = value; }
	}
}
