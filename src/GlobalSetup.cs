/*
 * Reads the JSON settings files from Resources and builds the config objects from them into The.
 * It then restores the saved progress, or starts a new one, before creating the campaigns, scene
 * logic, GUI and ad manager.
 */
using UnityEngine;
using Boomlagoon.JSON;

// The start of the game: the first scene's component. Its Awake reads the settings in Resources and fills The.
public class GlobalSetup : MonoBehaviour
{
	public static bool bot;
	public static ProjectConfig projectConfig;

	private void Awake()
	{
		projectConfig = ProjectConfig.DeserializeJson(LoadSettings("ProjectConfig"));
		JsonObject buildConfig = LoadSettings("BuildConfig");
		The.config = BuildConfig.DeserializeJson(buildConfig);
		The.rubySetup = RubySetup.DeserializeJson(buildConfig.GetObject("rubySetup"));
		The.campaignSetup = CampaignSetup.DeserializeJson(buildConfig.GetArray("campaigns"));

		The.partnerSetup = new PartnerSetup();

		The.setup = new GameSetup();
		The.gameKind = GameKind.Campaign;
		string save = Prefs.GetString(PrefsKind.progress);
		// The.setup must be assigned above, because the save is parsed through it; an empty saved
		// string counts as no save and gets a default one.
		The.progress = save != string.Empty ? The.setup.DeserializeProgress(save) : The.setup.CreateDefaultSave();
		The.campaigns = new CampaignsCollection();
		The.scenesLogic = new ScenesLogic();
		GuiBasePrefabs.Create();
		gameObject.AddComponent<UnityAdManager>();
		Debug.Log("Game started: " + The.config.bundleID + ", partner " + The.partnerSetup.partner);
	}

	private static JsonObject LoadSettings(string name)
	{
		// The named TextAsset must exist in Resources, otherwise file is null and reading its text
		// fails.
		var file = Resources.Load(name) as TextAsset;
		return JsonObject.Parse(file.text);
	}
}
