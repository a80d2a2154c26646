/*
 * Waits for rubies to arrive. On show it records the current ruby count and registers as a
 * resource listener, and UpdateResources compares each new count with that baseline. Any increase
 * shows a small item popup with the amount gained and closes this one. BeforeClose unregisters and
 * clears the static instance so the next ShowPopup sets it up again.
 */
using System;
using UnityEngine;

public class WaitingRubyPopup : IngamePopup, IResourcesListener
{
    public UIButton BackToShop;

    /// <summary>
    /// Ruby count at show time, the baseline that UpdateResources compares against.
    /// </summary>
    private int rubyCount;
    /// <summary>
    /// Non-null while a popup is open; a second ShowPopup then only logs.
    /// </summary>
    private static WaitingRubyPopup popup;

    public void SetRubies(int rubies) {
        this.rubyCount = rubies;
    }
    
    protected override void ManualAwake() {
        Debug.LogError("WaitingRubyPopup is used without editing? Ask Norravia!");
        EventDelegate.Set(BackToShop.onClick, () => 
        {
			Close();	
			PopupManager.OpenShop(ShopFocusType.Ruby, null);
        });
    }
    
    public void UpdateResources()
    {
        int current = Wealth.Get(WealthType.RUBIES);
        // For example, 40 at show time and 55 now gives 15 in the message; spending rubies makes
        // the difference negative and nothing happens.
        int difference = current - rubyCount;
        if (difference > 0) {
			string message = string.Format(Localization.Get("GotRubies"), difference);
			SmallItemPopup.ShowPopup(Icons.Ruby, message);
            Close();
        }
    }

    protected override void BeforeClose()
    {
        RemoveResourceListener();
        // Clearing the instance lets the next ShowPopup take a new baseline and register again.
        popup = null;
    }

    public void RemoveResourceListener()
    {
        GuiBase.RemoveResourceListener(this);
    }

    public void AddResourceListener()
    {
        GuiBase.AddResourceListener(this);
    }

    public void AnimateListener()
    {
    }

    public ResourceType GetResourceType()
    {
        return ResourceType.Ruby;
    }

    public static void ShowPopup(Action onClose = null)
    {
        if (popup == null)
        {
            Debug.Log("ShowWaitingRubyPopup - instantiating");
            popup = PrefabLibrary.GetPreloadedPopup(typeof(WaitingRubyPopup), 0) as WaitingRubyPopup;
            // The baseline is taken before the listener is added, so only rubies gained after
            // showing count.
            popup.SetRubies(Wealth.Get(WealthType.RUBIES));
            popup.onClose = onClose;
            popup.AddResourceListener();
            popup.StartAnimation();
        }
        else
        {
            Debug.Log("ShowWaitingRubyPopup - already exists");
        }
    }

}
