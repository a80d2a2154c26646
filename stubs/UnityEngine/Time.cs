// Stand-in for UnityEngine.Time (Unity engine): frame time, advanced only by UnityHost.Frame.
namespace UnityEngine
{
	public class Time
	{
		internal static double clock, unscaledClock;

		public static float time => (float)clock;
		public static float deltaTime { get; internal set; }
		public static float unscaledTime => (float)unscaledClock;
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }
	}
}
