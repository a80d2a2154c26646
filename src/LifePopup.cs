/*
 * Lives popup. ShowPopup syncs it, animates it in and shows a banner. On start it subscribes to
 * the life-gained callback, which re-syncs and closes the popup, and BeforeClose removes that
 * subscription.
 */
using Assets.__Scripts.GuiScripts.Popups;
using UnityEngine;

public class LifePopup : IngamePopup
{
	#region Child components
	public BuyUnlimitedLivesButton buyUnlimitedLivesButton;

	[Required]
	public AskLivesButton askLivesButton;

	[Required]
	public BuyLivesButton buyMultipleLivesButton;

    [Required] 
    public ResourcesListenerSmall LivesListener;

    internal void SyncComponents()
    {
        // Registers this method as the listener's timer-end callback, so each timer end runs it
        // again.
        LivesListener.onTimerEnd = SyncComponents;
    }
	#endregion

	protected override void ManualStart()
	{
		IntegrationCallbacks.OnLiveGained += OnLiveGained;
		// The unlimited-lives button is not marked Required, so it may be unassigned.
		if (buyUnlimitedLivesButton != null)
		{
		    buyUnlimitedLivesButton.SetPopup(this);
		}
        if (buyMultipleLivesButton != null)
        {
			buyMultipleLivesButton.SetPopup(this);
        }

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
		return PopupManager.PopupExists(typeof(LifePopup));
	}

	public static void ShowPopup()
	{
        var popup = PrefabLibrary.GetPreloadedPopup(typeof (LifePopup)) as LifePopup;
        popup.SyncComponents();
        popup.StartAnimation();
        ZenmerexHelper.ShowBanner();
	}

	#endregion
}
