// Stand-in for UnityEngine.ScreenCapture (Unity engine): nothing is rendered here, so a capture is a clear texture of the screen's size.
namespace UnityEngine
{
	public static class ScreenCapture
	{
		public static Texture2D CaptureScreenshotAsTexture() => new Texture2D(Screen.width, Screen.height);
	}
}
