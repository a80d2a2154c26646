// Stand-in for NGUI's UI2DSprite: a widget showing a Unity 2D sprite.
public class UI2DSprite : UIBasicSprite {
	public UnityEngine.Sprite sprite2D { get; set; }
}
