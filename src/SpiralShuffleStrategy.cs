/*
 * Animates a board shuffle in two phases: every candy in the given start-position map spirals into
 * the middle of the visible board, then after a delay each movable single-cell candy now in a
 * visible cell is placed at the middle and flown out to its cell. A further one-second timeout
 * sets the inherited shuffleFinished flag. The shuffle attempt limit depends on the reason and on
 * whether the best hint must be forced.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpiralShuffleStrategy : ShuffleStrategy {
	/// <summary>
	/// Pause in seconds between the inward spiral and the outward flight; converted to whole
	/// milliseconds, so 0.9 becomes 900.
	/// </summary>
	[SerializeField]
	private float secondsToWaitBeforeExpanding = 0.9f;

	/// <summary>
	/// Booster shuffles get 1 attempt; others get 40 when the best hint must be forced, else 100.
	/// </summary>
	protected override int GetShuffleLimit(ShuffleReason reason) {
		return reason.Equals(ShuffleReason.Booster) ? 1 : ShouldBestHintBeForced() ? 40 : 100;
	}

	protected override void StartShuffleAnimation(Dictionary<CandyObject, Vector3> positionsInitial, List<CandyObject> candiesToBeShuffled, List<Cell> cellsToBeFilled, int shuffleTimes, bool somethingToSwap, int suffleCount) {
		// Middle of the visible board: for 8 columns the column is 8 / 2 - 0.5 = 3.5, and the row
		// is the mean of the min and max visible rows.
		var middle = Cell.GetTargetPosition(The.level.numberOfColumns / 2f - 0.5f, (The.gameLogic.minVisibleRow + The.gameLogic.maxVisibleRow) / 2f);
		
		foreach (var pair in positionsInitial) {
			pair.Key.FlySpiral(1, 1, 0, pair.Key.Cell.localPosition, middle);
		}

		UIUtils.SetTimeout(
			() => {
				// Rebinds each candy to the cell now holding it and starts it at the middle; empty
				// cells, multi-cell candies and cells that cannot move are skipped.
				foreach (var cell in The.gameLogic.visibleCells) {
					if (cell.candy == null || CandyHelper.IsMultiCellCandy(cell.candy.GetKind()) || !cell.CanMove()) {
						continue;
					}

					cell.candy.Cell = cell;
					cell.candy.transform.localPosition = middle;
					cell.candy.Fly2(1, cell.localPosition);
				}

				// Marks the shuffle done one second after the outward flights begin.
				UIUtils.SetTimeout(
					() => {
						shuffleFinished = true;
					},
					FrameUtils.MILISECONDS_IN_SECOND);
			},
			(int)(secondsToWaitBeforeExpanding * FrameUtils.MILISECONDS_IN_SECOND));
	}
}
