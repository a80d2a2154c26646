/// <summary>
/// Lives popup that also offers a VIP purchase. On start it subscribes to the life-gained callback
/// and hands itself to the unlimited-lives, multiple-lives and VIP buttons. SyncComponents
/// registers itself as the lives listener's timer-end callback, and ShowPopup calls it before
/// animating in, without checking that the popup exists. Gaining a life re-syncs and closes the
/// popup, and BeforeClose unsubscribes.
/// </summary>
public class LifeAndPremiumPopup : IngamePopup
{
	public BuyUnlimitedLivesButton buyUnlimitedLivesButton;

	[Required]
	public AskLivesButton askLivesButton;

	[Required]
	public BuyLivesButton buyMultipleLivesButton;

    [Required]
    public BuyVipButton buyVipButton;

	[Required]
	public ResourcesListenerSmall LivesListener;

	internal void SyncComponents()
	{
		LivesListener.onTimerEnd = SyncComponents;
	}

	protected override void ManualStart()
	{
		IntegrationCallbacks.OnLiveGained += OnLiveGained;
		buyUnlimitedLivesButton.SetPopup(this);
		buyMultipleLivesButton.SetPopup(this);
        buyVipButton.SetPopup(this);
	}

	private void OnLiveGained()
	{
		UnityEngine.Debug.Log("OnLiveGained after timer");
		SyncComponents();
		Close();
	}

	protected override void BeforeClose()
	{
		IntegrationCallbacks.OnLiveGained -= OnLiveGained;
	}

	#region PopupManager integration

	public static bool PopupExists()
	{
		return PopupManager.PopupExists(typeof(LifeAndPremiumPopup));
	}

	public static void ShowPopup()
	{
        var popup = PrefabLibrary.GetPreloadedPopup(typeof(LifeAndPremiumPopup)) as LifeAndPremiumPopup;
        popup.SyncComponents();
        popup.StartAnimation();
	}

	#endregion
}
