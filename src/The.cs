// The game's service locator: the start (GlobalSetup) and the components fill it, everyone reads it.
public static class The
{
	public static BuildConfig config;
	public static PartnerSetup partnerSetup;
	public static Setup setup;
	public static ProgressAbstract progress;
	public static CampaignsCollection campaigns;
	public static CampaignSetup campaignSetup;
	public static RubySetup rubySetup;
	public static ScenesLogic scenesLogic;
	public static GameKind gameKind;
	public static ISoundFxManager soundManager;

	public static LevelConfigAbstract levelAbstract;
	public static GameLogicAbstract gameLogicAbstract;

	public static LevelConfig level
	{
		get
		{
			return levelAbstract as LevelConfig;
		}
	}

	public static GameLogic gameLogic
	{
		get
		{
			return gameLogicAbstract as GameLogic;
		}
	}
}
