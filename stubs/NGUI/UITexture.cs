// Stand-in for NGUI's UITexture: a widget showing one texture.
public class UITexture : UIBasicSprite {
}
