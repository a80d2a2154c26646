/*
 * A board overlay with a life count that hops into a neighbouring candy's cell each time
 * CheckMovingJelly runs, spending one life per hop and dying when the count reaches zero. The
 * static dirtyCells list holds the cells that jellies leave during one pass, so no other jelly can
 * move into them in that same pass; the list is emptied when the pass ends. Killing the jelly
 * plays a sound, awards score and spawns particles. The game-wide jelly counter goes up in
 * ManualStart and down in KillSilent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MovingJelly : CellContent
{
    /// <summary>
    /// Shared by all instances and only meaningful inside a single CheckMovingJelly call.
    /// </summary>
    private static List<Cell> dirtyCells = new List<Cell>();

    public TextLabel text;
    int leftLives;

    public override void ManualStart(Cell cell1)
    {
        base.ManualStart(cell1);
        The.gameLogic.TotalNoOfMovingJellies++;
        // A starting value of 0 or less means the jelly never expires, because CheckLives only
        // counts down positive values.
        leftLives = cell1.cellConfig.lives;
        UpdateLivesText();
    }

    void UpdateLivesText()
    {
        if (text != null)
        {
            // The label shows the remaining lives and is hidden once none are left.
            if (leftLives > 0)
            {
                text.SetText(leftLives);
            }
            else
            {
                text.Disable();
            }
        }
    }

    public override void Kill()
    {
        // Falls back to the JellyDestoryed clip when there is no SoundCandyManager or when it
        // finds no kill sound for moving jellies.
        bool played = SoundCandyManager.instance != null
                      && SoundCandyManager.instance.PlayOnKill(ItemKind.MovingJelly, ColorKind.None);
        if (!played)
        {
            SoundUtils.PlaySound(SoundFxManager.instance.JellyDestoryed, 1);
        }
        The.gameLogic.AddScoreNoMult(ScoresSetup.movingJellyKill, gameObject, ColorKind.None, false);
        KillSilent();
        Instantiate(GamePrefabs.instance.jellyParticles, transform.position, Quaternion.identity);
    }

    void KillSilent()
    {
        cell.movingJelly = null;
        Destroy(gameObject);
        The.gameLogic.TotalNoOfMovingJellies--;
    }

    public override void OnCandyKilled()
    {
        ClearContent();
    }

    public override bool CanMove()
    {
        return false;
    }

    public override void OnNeighbourKilled(int comboId)
    {
    }

    public override void ClearContent()
    {
        Kill();
    }

    public override int GetEstimatedScore()
    {
        return 500;
    }

    public override int GetNeighbourEstimatedScore()
    {
        return 0;
    }

    public bool CanSpread()
    {
        // A caged jelly is skipped before CheckLives runs, so it neither moves nor loses a life.
        return !cell.cage;
    }

    public bool CanSpreadTo(CandyObject candy)
    {
        return candy != null && candy.CanMove() && candy.SuitableForMovingJelly() && !candy.Cell.cage
               && candy.Cell.movingJelly == null && !dirtyCells.Contains(candy.Cell);
    }

    public static void CheckMovingJelly()
    {
        var jellies = (MovingJelly[]) FindObjectsOfType(typeof (MovingJelly));
        foreach (var jelly in jellies)
        {
            if (!jelly.CanSpread())
                continue;
            // A life is spent before any target is searched for, so a jelly with no free neighbour
            // still loses one.
            if (!jelly.CheckLives())
                continue;
            HashSet<CandyObject> variants = new HashSet<CandyObject>();
            foreach (GameLogic.XY xy in GameLogic.Neighbours4)
            {
                var neighbour = jelly.cell.GetNeighbour(xy.x, xy.y);
                if (!jelly.CanSpreadTo(neighbour))
                    continue;

                // Normal candies are preferred; only when none qualifies does the second loop
                // accept any neighbour that passes CanSpreadTo.
                if (neighbour is NormalCandy)
                {
                    variants.Add(neighbour);
                }
            }

            if (variants.Count == 0)
            {
                foreach (GameLogic.XY xy in GameLogic.Neighbours4)
                {
                    var neighbour = jelly.cell.GetNeighbour(xy.x, xy.y);
                    if (!jelly.CanSpreadTo(neighbour))
                        continue;

                    variants.Add(neighbour);
                }
            }

            if (variants.Count == 0)
            {
                continue;
            }

            // Copying the set to a list makes it indexable, and the random index picks one
            // candidate.
            int i = The.gameLogic.RandomRange(0, variants.Count);
            var winner = new List<CandyObject>(variants)[i];
            if (SoundCandyManager.instance != null)
            {
                SoundCandyManager.instance.PlayOnChange(ItemKind.MovingJelly, ColorKind.None);
            }
            // The cell being left is recorded so that later jellies in this pass cannot move into
            // it, even though its movingJelly is now null.
            dirtyCells.Add(jelly.cell);
            jelly.Move(winner.Cell);
        }
        dirtyCells.Clear();
    }

    bool CheckLives()
    {
        // Example: with 2 lives, the first pass leaves 1 and the jelly moves; the next pass leaves
        // 0, so the jelly is killed and does not move.
        if (leftLives > 0)
        {
            leftLives--;
            UpdateLivesText();
            if (leftLives == 0)
            {
                Kill();
                return false;  //can not move
            }
        }
        return true;
    }

    private void Move(Cell targetCell)
    {
        // Board references switch to the target cell at once, while the sprite catches up over the
        // following frames.
        cell.movingJelly = null;
        targetCell.movingJelly = this;
        cell = targetCell;
        StartCoroutine(MoveAnimation(targetCell, targetCell.localPosition - transform.localPosition));
    }

    IEnumerator MoveAnimation(Cell targetCell, Vector3 direction)
    {
        // Travels at 7.5 units per second along a straight line, so a distance of 1 takes about
        // 0.13 s.
        float targetPath = direction.magnitude;
        direction = direction.normalized;
        float path = 0;
        const float speed = 7.5f;
        for (;;)
        {
            float currentPath = speed*Time.deltaTime;
            path += currentPath;
            // The final partial step is not applied; the snap to the target position afterwards
            // covers the remainder, unless targetCell is null.
            if (path >= targetPath)
                break;
            transform.localPosition += direction*currentPath;
            yield return null;
        }

        if (targetCell == null)
            yield break;

        transform.localPosition = targetCell.localPosition;
    }

    public override CellKind GetCellKind()
    {
        return CellKind.MovingJelly;
    }
}
