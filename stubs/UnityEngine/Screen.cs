// Stand-in for UnityEngine.Screen (Unity engine): the display size in pixels, set by the host (UnityHost.SetScreenSize; 1280x720 by default).
namespace UnityEngine
{
	public sealed class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}
}
