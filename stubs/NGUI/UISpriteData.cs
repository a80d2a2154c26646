// Stand-in for NGUI's UISpriteData: one named sprite of an atlas.
public class UISpriteData {
	public string name = "Sprite";
}
