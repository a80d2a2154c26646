/*
 * Runs a level's scripted tutorial as a sequence of steps indexed by tutorialStep, which is null
 * while no tutorial is active. CreateTutorial fixes the random seed, grants free boosters and
 * starts at step 0; candy moves advance non-booster steps, a matching booster cast advances
 * booster steps, and stepping past the last one disables the tutorial. Setting up a step marks
 * each cell movable and visible per the step, highlights one booster for booster steps and shows a
 * popup. For non-booster steps a finger object slides back and forth between the first two hint
 * candies.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Tutorial : MonoBehaviour {
	/// <summary>
	/// Index into The.level.tutorial; null means inactive, which the cell checks treat as allowing
	/// everything.
	/// </summary>
	internal int? tutorialStep;
	/// <summary>
	/// Finger object on screen; each new finger replaces it and each stop destroys it.
	/// </summary>
	GameObject tutorialFinger;

	public bool IsActive() {
		return tutorialStep != null;
	}

	/// <summary>
	/// Advances one step; past the last step it disables the tutorial, otherwise sets up the next
	/// one after a one-second input block. With 3 steps, moving from step 2 to 3 disables it.
	/// </summary>
	void ShowNextTutorialStep() {
		if (tutorialStep != null) {
			tutorialStep = tutorialStep + 1;

			if (tutorialStep >= The.level.tutorial.Count) {
				DisableTutorial();
			} else {
				StartCoroutine(SetupTutorialCoroutine());
			}
		}
	}

	/// <summary>
	/// Lifts the fade by marking every cell movable and visible and removes the finger, but leaves
	/// tutorialStep unchanged.
	/// </summary>
	public void ClearTutorialFade() {
		foreach (var cell in The.gameLogic.cells) {
			cell.SetTutorial(true, true);
		}

		StopAnimateTutorialFinger();
	}

	/// <summary>
	/// Input stays blocked for one second before the hint is refreshed and the step is set up.
	/// </summary>
	IEnumerator SetupTutorialCoroutine() {
		The.gameLogic.BlockInput();
		yield return new WaitForSeconds(1);
		The.gameLogic.UnblockInput();

		The.gameLogic.UpdateHint();
		SetupTutorialStep();
	}

	/// <summary>
	/// Clearing the step first makes SetupTutorialStep take its inactive branch: close the popup
	/// and unfade all cells.
	/// </summary>
	public void DisableTutorial() {
		tutorialStep = null;
		SetupTutorialStep();
	}

	/// <summary>
	/// Replaces any running finger with a new one; logs an error and shows nothing when the prefab
	/// is missing or the hint is empty.
	/// </summary>
	void AnimateTutorialFinger() {
		StopAnimateTutorialFinger();

		if (GamePrefabs.instance.tutorialFinger == null) {
			Debug.LogError("Tutorial finger is null!");
			return;
		}

		if (The.gameLogic.hint.Count > 0) {
			CreateFinger();
			// Started by name so StopAnimateTutorialFinger can stop it with StopCoroutine using
			// the same string.
			StartCoroutine("AnimateTutorialFingerCoroutine");
		} else {
			Debug.LogError("Hint count = 0. Unable to get position for tutorialFinger");
		}
	}

	void CreateFinger() {
		tutorialFinger = The.gameLogic.AddChild(GamePrefabs.instance.tutorialFinger, Vector3.zero);
	}

	void CreateBoosterFinger() {
		// Falls back to the normal finger prefab when the booster finger reference is null.
		tutorialFinger = The.gameLogic.AddChild(GamePrefabs.instance.tutorialBoosterFinger ?? GamePrefabs.instance.tutorialFinger, Vector3.zero);
	}

	/// <summary>
	/// Stops the finger movement and destroys the finger; every step setup calls this first.
	/// </summary>
	void StopAnimateTutorialFinger() {
		StopCoroutine("AnimateTutorialFingerCoroutine");
		Destroy(tutorialFinger);
	}

	/// <summary>
	/// Loops forever: slides the finger from the first to the second hint candy over 0.75 s, then
	/// pauses 0.5 s. With fewer than two hint candies the slide phase ends at once and only the
	/// pause runs.
	/// </summary>
	public IEnumerator AnimateTutorialFingerCoroutine() {
		while (true) {
			var t = new Timer(0.75f);

			while (!t.IsEnded() && The.gameLogic.hint.Count >= 2) {
				// Interpolates between the two hinted cells' positions by the timer's completion
				// fraction.
				tutorialFinger.transform.localPosition = Vector3.Lerp(The.gameLogic.hint[0].Cell.localPosition, The.gameLogic.hint[1].Cell.localPosition, t.GetCompletePercent());
				yield return null;
			}

			t = new Timer(.5f);
			while (!t.IsEnded()) {
				yield return null;
			}
		}
	}

	/// <summary>
	/// Returns false and changes nothing when the level has no steps; otherwise returns whether the
	/// first step showed a popup.
	/// </summary>
	public bool CreateTutorial() {
		if (The.level.tutorial.Count > 0) {
			// The level's fixed seed makes the tutorial board play out the same way each time.
			The.gameLogic.SetFixedRandom(The.level.tutorialRandomSeed);

			foreach (var freeBooster in The.level.freeBoosters) {
				GlobalLogic.AddTempBooster(freeBooster.spellKind, freeBooster.count);
			}

			tutorialStep = 0;
			return SetupTutorialStep();
		}

		return false;
	}

	/// <summary>
	/// Visible when inactive, when the step shows the cell, when its config marks it not
	/// isAvalable, or when no fade prefab exists.
	/// </summary>
	public bool IsCellVisible(Cell cell) {
		return tutorialStep == null || The.level.tutorial[tutorialStep.Value].IsCellVisible(cell.row, cell.column) || !cell.cellConfig.isAvalable || GamePrefabs.instance.tutorialFade == null;
	}

	/// <summary>
	/// Movable when inactive, when the step allows the cell, or when no fade prefab exists, so
	/// without that prefab nothing is restricted.
	/// </summary>
	public bool CanMoveCell(Cell cell) {
		return tutorialStep == null || The.level.tutorial[tutorialStep.Value].CanMoveCell(cell.row, cell.column) || GamePrefabs.instance.tutorialFade == null;
	}

	/// <summary>
	/// Applies the current step to board and UI; returns true only when an active step has an
	/// available cell and its popup was shown.
	/// </summary>
	bool SetupTutorialStep() {
		StopAnimateTutorialFinger();

		if (tutorialStep != null) {
			var step = The.level.tutorial[tutorialStep.Value];

			// Subclass hook, run before the standard step setup.
			CustomTutorialStep(step);

			// Booster steps naming a spell highlight only that button and disable the others and
			// the game UI until CheckNextOnBoosterCast re-enables them.
			if (step.tutorialKind == TutorialKind.BoosterTutorial && step.spellTutorial != SpellKind.None) {
				BoosterPanel.ClearHighlightForAllButtons();
				BoosterPanel.SetHighlight(step.spellTutorial);
				BoosterPanel.DisableAllExcept(step.spellTutorial);
				GameGui.instance.DisableGameUI();
			}

			foreach (var cell in The.gameLogic.cells) {
				cell.SetTutorial(CanMoveCell(cell), IsCellVisible(cell));
			}

			Cell currentCell = null;

			// Keeps the last available cell in iteration order; the popup is anchored at its
			// global position.
			foreach (var cell in The.gameLogic.cells) {
				if (cell.IsAvailable()) {
					currentCell = cell;
				}
			}

			if (currentCell != null) {
				// Possible moves are recomputed before the popup is shown.
				The.gameLogic.CheckPossibleMoves(true);
				return TutorialScreen.ShowPopup(step.tutorialKind, The.gameLogic.GetGlobalPositionFromLocal(currentCell.localPosition));
			}
		} else {
			TutorialScreen.CloseTutorialPopup();

			foreach (var cell in The.gameLogic.cells) {
				cell.SetTutorial(true, true);
			}
		}

		return false;
	}

	/// <summary>
	/// Empty by default; subclasses add step-specific setup here.
	/// </summary>
	protected virtual void CustomTutorialStep(TutorialStep step) {
	}

	/// <summary>
	/// Needs an active step: with tutorialStep null, reading Value throws
	/// InvalidOperationException.
	/// </summary>
	public bool NeedFinger() {
		return The.level.tutorial[tutorialStep.Value].tutorialKind != TutorialKind.BoosterTutorial;
	}

	/// <summary>
	/// Shows the finger only while a non-booster step is active.
	/// </summary>
	public void CheckFinger(List<CandyObject> hint) {
		if (IsActive() && NeedFinger()) {
			AnimateTutorialFinger();
		}
	}

	/// <summary>
	/// Any cast re-enables all booster buttons and the game UI; the step advances only when the
	/// spell matches the active booster step.
	/// </summary>
	public void CheckNextOnBoosterCast(SpellKind spellKind) {
		BoosterPanel.EnableAllButtons();
		GameGui.instance.EnableGameUI();

		if (IsActive() && currentStep.tutorialKind == TutorialKind.BoosterTutorial && currentStep.spellTutorial == spellKind) {
			ShowNextTutorialStep();
		}
	}

	/// <summary>
	/// Step at tutorialStep; throws when the tutorial is inactive, so check IsActive first.
	/// </summary>
	public TutorialStep currentStep {
		get { return The.level.tutorial[tutorialStep.Value]; }
	}

	/// <summary>
	/// Any candy move advances a non-booster step; booster steps wait for the matching cast.
	/// </summary>
	public void CheckNextOnCandyMove() {
		if (IsActive() && currentStep.tutorialKind != TutorialKind.BoosterTutorial) {
			ShowNextTutorialStep();
		}
	}

	/// <summary>
	/// Places a booster finger on the first movable cell, or none if no cell can move; when
	/// inactive every cell is movable, so it lands on the first cell.
	/// </summary>
	public void ShowFingerForBooster(SpellKind spellKind) {
		foreach (var cell in The.gameLogic.cells) {
			if (CanMoveCell(cell)) {
				CreateBoosterFinger();
				tutorialFinger.transform.localPosition = cell.localPosition;
				break;
			}
		}
	}

	/// <summary>
	/// Static helpers that read a step without needing a Tutorial instance.
	/// </summary>
	public static bool IsBoosterTutorial(TutorialStep tutorialStep) {
		return tutorialStep.tutorialKind == TutorialKind.BoosterTutorial;
	}

	public static SpellKind GetTutorialSpell(TutorialStep tutorialStep) {
		return tutorialStep.spellTutorial;
	}
}
