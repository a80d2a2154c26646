/*
 * Pause popup shown during a level. ShowPopup fetches the preloaded instance, stores it in the
 * static instance field, attaches the close callback, fills the mission text and unit image from
 * the level, then animates it in. Both exit actions close the popup first and then report a manual
 * loss to the game logic, passing the scene action to run afterwards: quit or replay.
 */
using System;
using Assets.__Scripts.GuiScripts.Gui.Popups;
using UnityEngine;

public class LevelPausePopup : IngamePopup
{
    /// <summary>
    /// Set by each ShowPopup so that CloseInstance can close the popup from static code.
    /// </summary>
    public static LevelPausePopup instance;

    public UILabel missionLabel;
    public UI2DSprite unitTexture;

    private LevelConfigAbstract currentLevel;

    public static void ShowPopup(LevelConfigAbstract level, Action onClose = null)
    {
        if (!PopupManager.PopupExists(typeof(LevelPausePopup)))
        {
            Debug.LogError("Level pause popup not found!");
            return;
        }

        var popup = PrefabLibrary.GetPreloadedPopup(typeof(LevelPausePopup)) as LevelPausePopup;

        instance = popup;
        popup.onClose = onClose;

        popup.SetLevel(level);

        popup.StartAnimation();
    }

    private void SetLevel(LevelConfigAbstract level)
    {
        currentLevel = level;
        // A null level gives an empty mission text and skips the unit image below.
        missionLabel.text = level != null ? level.GetShortTargetText() : string.Empty;

        if (unitTexture != null && currentLevel != null)
        {
            MonsterKind unitMonsterKind = Races.RaceMonster(currentLevel.GetRace());
            SetUnitTexture(unitTexture, unitMonsterKind);
        }
    }

    public void SetUnitTexture(UI2DSprite unitTexture, MonsterKind unitMonsterKind)
    {
        VersusImages.SetTexture(unitTexture, ref unitMonsterKind, VersusImageKind.Small);
        var tween = unitTexture.GetComponent<TweenPosition>();
        if (tween != null)
        {
            // Rewinding the tween to its start before playing makes the image slide in again on
            // every show instead of staying at its end position.
            tween.tweenFactor = 0f;
            tween.PlayForward();
            tween.enabled = true;
        }
    }

    public void ToMenu()
    {
        Close();
        if (LiveLostPopup.PopupExists())
        {
            if (currentLevel != null)
                The.gameLogicAbstract.Lose(LostCondition.ManualLost, The.scenesLogic.QuitGame);
            else
                The.gameLogicAbstract.Lose(LostCondition.ManualLost, The.scenesLogic.QuitGame);
        }
        else
            The.gameLogicAbstract.Lose(LostCondition.ManualLost, The.scenesLogic.QuitGame);
    }

    public void RestartLevel()
    {
        Close();
        The.gameLogicAbstract.Lose(LostCondition.ManualLost, The.scenesLogic.Replay);
    }

    public static void CloseInstance()
    {
        if (instance != null)
        {
            instance.Close();
        }
    }
}
