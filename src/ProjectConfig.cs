using Boomlagoon.JSON;

// The project's own settings (src/Resources/ProjectConfig.json): which partner this build is made for.
public class ProjectConfig
{
	public PartnerKind partner;

	public static ProjectConfig DeserializeJson(JsonObject source)
	{
		var result = new ProjectConfig();
		result.partner = Utils.ParseEnum(source.GetString("partner"), result.partner);
		return result;
	}
}
