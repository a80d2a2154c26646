// Stand-in for NGUI's UI2DSprite: a widget showing a Unity 2D sprite.
public class UI2DSprite : UIBasicSprite {
}
