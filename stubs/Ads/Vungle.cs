// Stand-in for Vungle (Vungle Unity plugin 4/5, global namespace, no network): init records the Android app id.
public static class Vungle
{
	/// <summary>Host view: the Android app id given to init.</summary>
	public static string androidAppId { get; private set; }

	public static void init(string androidAppId, string iosAppId, string winAppId)
	{
		Vungle.androidAppId = androidAppId;
	}
}
