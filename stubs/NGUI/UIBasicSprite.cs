// Stand-in for NGUI's UIBasicSprite: the base of UISprite, UITexture and UI2DSprite.
public abstract class UIBasicSprite : UIWidget {
}
