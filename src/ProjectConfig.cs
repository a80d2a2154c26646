using System;
using Boomlagoon.JSON;

// The project's own settings (src/Resources/ProjectConfig.json): which partner this build is made for.
public class ProjectConfig
{
	public PartnerKind partner;

	public static ProjectConfig DeserializeJson(JsonObject source)
	{
		var result = new ProjectConfig();
		var partner = source.GetString("partner");
		if (!string.IsNullOrEmpty(partner))
		{
			result.partner = (PartnerKind)Enum.Parse(typeof(PartnerKind), partner);
		}
		return result;
	}
}
