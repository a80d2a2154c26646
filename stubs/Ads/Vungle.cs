// Stand-in for Vungle (Vungle Unity plugin 4/5, global namespace, no network): init records the app ids.
public static class Vungle
{
	/// <summary>Host view: whether init ran and the ids it was given.</summary>
	public static bool isInitialized { get; private set; }
	public static string androidAppId { get; private set; }
	public static string iosAppId { get; private set; }
	public static string winAppId { get; private set; }

	public static void init(string androidAppId, string iosAppId, string winAppId = "")
	{
		Vungle.androidAppId = androidAppId;
		Vungle.iosAppId = iosAppId;
		Vungle.winAppId = winAppId;
		isInitialized = true;
	}
}
