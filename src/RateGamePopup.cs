/*
 * Asks the player to rate the game in one of two layouts, picked by whether NoButton is assigned.
 * With a No button, Yes opens the store page and No records a refusal. Without one, Yes stays
 * disabled until a star is tapped; five stars then leads to the store and fewer opens the
 * bug-report popup. Both rating and refusing save PrefsKind.rated as 1.
 */
using System;
using UnityEngine;

public class RateGamePopup : IngamePopup
{
    public UILabel Header;
    public UIButton YesButton;
    public UILabel YesLabel;
    internal System.Action YesAction;
    public UIButton NoButton;
    public UILabel NoLabel;
    internal System.Action NoAction;
    public UILabel CloseLabel;
    internal System.Action CloseAction;
    public GameObject[] RateStarsON;
    public GameObject[] RateStarsOFF;
    
    /// <summary>
    /// Sibling index plus one of the last tapped star; it stays 0 until a tap.
    /// </summary>
    private int Stars;

    public static bool PopupExists()
    {
        return PopupManager.PopupExists(typeof(RateGamePopup));
    }

    public static void ShowPopup(Action onClose = null)
    {
        // The default texts come from the localization keys shown, with Later used as the close
        // label.
        ShowPopup(Localization.Get("RateGameSuggestion"), Localization.Get("RateYes"), Localization.Get("RateNo"),
            Localization.Get("RateLater"), onClose);
    }

    static void NotRate()
    {
        Debug.Log("Don't want to rate!");
        Prefs.SetInt(PrefsKind.rated, 1);
        Prefs.Save();
    }

    static void RateNow()
    {
        Debug.Log("Rated!" + The.config.bundleID);
        // Tries the Android market URI first and falls back to a localized web URL if OpenURL
        // throws.
        try {
			Application.OpenURL("market://details?id=" + The.config.bundleID);
		} catch {
			Utils.OpenURL(LanguageUtils.GetFullUrlWithLanguage());
		}
        Prefs.SetInt(PrefsKind.rated, 1);
        Prefs.Save();
    }

    public static void ShowPopup(string headerText, string yesText, string noText, string cancelText, Action onClose = null)
    {
        Debug.Log("Calling rate popup with text:" + headerText);
        if (PopupManager.PopupExists(typeof(RateGamePopup)))
        {
            RateGamePopup popup = PrefabLibrary.GetPreloadedPopup(typeof(RateGamePopup), 0) as RateGamePopup;
            popup.onClose = onClose;
            popup.Init(headerText, yesText, noText, cancelText);
            popup.StartAnimation();
        }
        else
        {
            Debug.LogError("Rate popup not found!");
        }
    }


    public void StarTapped(GameObject star)
    {
		// The value comes from the star's position under its parent, so the order of the star
		// objects sets their value; for example, the third child has index 2 and gives rating 3.
		int rating = star.transform.GetSiblingIndex();
		rating++;
		// Stars below the rating are lit and the rest dimmed; RateStarsOFF must be at least as
		// long as RateStarsON.
		for (int j = 0; j < RateStarsON.Length; j++)
		{
		    if (j < rating)
		    {
				RateStarsON[j].SetActive(true);
				RateStarsOFF[j].SetActive(false);
		    }
		    else
		    {
				RateStarsON[j].SetActive(false);
				RateStarsOFF[j].SetActive(true);
		    }
		}
	
		// A tap enables the Yes button that Init disabled in the star layout.
		YesButton.isEnabled = true;
		YesButton.SetState(UIButtonColor.State.Normal, true);
		Stars = rating;
		Debug.Log(Stars);
    }

    public void Init(string headerText, string yesText, string noText, string closeText)
    {
        Header.text = headerText;
        YesLabel.text = yesText;
        if (NoLabel != null)
        {
            NoLabel.text = noText;
        }
        CloseLabel.text = closeText;
        // A missing NoButton means the star layout, so Yes starts disabled until StarTapped
        // enables it.
        if (NoButton == null)
        {
            YesButton.SetState(UIButtonColor.State.Disabled, true);
            YesButton.isEnabled = false;
        }
    }

    protected override void ManualStart()
    {
        if (NoButton != null)
        {
            EventDelegate.Set(NoButton.onClick, () =>
            {
                NotRate();
                Cancel();
            });
        }

        // With a No button, Yes rates at once; in the star layout it goes through the star check
        // instead.
        EventDelegate.Set(YesButton.onClick, () =>
        {
            if (NoButton != null)
            {
                RateNow();
                Cancel();
            }
            else
            {
                BigGreenButtonClicked();
            }
        });
    }
    
    void BigGreenButtonClicked()
    {
        Debug.Log("Green Clicked");
        // Only a full five-star rating goes to the store; for example, 4 stars closes the popup
        // and opens the bug report instead.
        if (Stars == 5)
        {
            Cancel();
            RateNow();
        }
        else
        {
            Cancel();
            ReportBugPopup.ShowPopup(null);
        }
    }
}
