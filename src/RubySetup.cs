using Boomlagoon.JSON;

// The ruby prices of the build setup (The.rubySetup), read from BuildConfig.json's "rubySetup".
public class RubySetup
{
	public int LevelUnlockPrice;

	public static RubySetup DeserializeJson(JsonObject source)
	{
		var result = new RubySetup();
		if (source != null)
		{
			result.LevelUnlockPrice = (int)source.GetLong("levelUnlockPrice");
		}
		return result;
	}
}
