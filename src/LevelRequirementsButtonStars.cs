/*
 * Drives a level-unlock button whose requirement is a star total. Sync runs the base sync first,
 * then either shows the unlock button when enough stars are earned, or points the stars button at
 * the first incomplete level. It also fills the panel labels with the earned and needed star
 * counts, and hides itself for levels whose requirement is not stars.
 */
using UnityEngine;

public class LevelRequirementsButtonStars : LevelRequirementsButton
{
    public UILabel starPanelName;
    public UILabel starPanelDescr;
    public UIButton StarsButton;

    /// <summary>
    /// Disables the stars button rather than hiding it, despite the log text.
    /// </summary>
    public override void DisableButton()
    {
        Debug.Log("Hiding:" + StarsButton.name, StarsButton.gameObject);
        UIUtils.SetEnabled(StarsButton, false);
    }

    public override void Sync(LevelConfigAbstract newCurrentLevelConfig)
    {
        base.Sync(newCurrentLevelConfig);

        if (this.levelRequirements.IsStars())
        {
            // Once the star total is met, the stars button is hidden and the unlock button
            // replaces it.
            if (this.levelRequirements.FitsStars())
            {
                if (StarsButton != null)
                {
                    NGUITools.SetActive(StarsButton.gameObject, false);
                }
                ShowAndEnableUnlockButton();
            }
            else
            {
                if (StarsButton != null)
                {
                    // Clicking sends the player to the first level they haven't completed, where
                    // more stars can be earned.
                    EventDelegate.Set(StarsButton.onClick, () =>
                    {
                        Debug.Log("Loading first incomplete level - earn more stars!");
                        The.scenesLogic.LoadIncompletedLevel();
                    });
                }
                // The overall requirement fits while the star check failed, so the button stays
                // visible but is disabled.
                if (levelRequirements.Fits(newCurrentLevelConfig))
                {
                    DisableButton();
                }
            }
            int totalStars = ProgressLogic.GetTotalStars();
            int neededStars = this.levelRequirements.GetStars();
            // Two localized formats, each given the total as {0} and the needed count as {1}; the
            // "Done" variant is used once the total reaches the requirement.
            if (totalStars < neededStars)
            {
                starPanelName.text = string.Format(Localization.Get("starsPanelName"), totalStars, neededStars);
            }
            else
            {
                starPanelName.text = string.Format(Localization.Get("starsPanelNameDone"), totalStars, neededStars);
            }
            starPanelDescr.text = string.Format(Localization.Get("starsPanelDescr"), neededStars);
        }
        else
        {
            HideButton();
        }
    }
}
