/*
 * One board position: its grid coordinates, level config, the candy and moving jelly on it, a cage
 * flag and tutorial flags. Whether it can move combines the tutorial's permission, the cage, the
 * candy and the jelly.
 */
using Assets.__Scripts.GuiScripts.Popups;
using UnityEngine;

public class Cell
{
    public static float height = 1f;

    public int column;
    public int row;
    public CellConfig cellConfig;

    public CandyObject candy;
    public MovingJelly movingJelly;
    public bool cage;

    private bool tutorialCanMove = true;
    private bool tutorialVisible = true;

    public Vector3 localPosition
    {
        get { return GetTargetPosition(column, row); }
    }

    // Columns go right one unit each, rows go down one cell height each.
    public static Vector3 GetTargetPosition(float column, float row)
    {
        // Column 2, row 3 with height 1 gives (2, -3, 0).
        return new Vector3(column, -row*height, 0);
    }

    public CandyObject GetNeighbour(int dx, int dy)
    {
        // dx moves by column and dy by row; off the board or on a hole this gives null.
        var cell = The.gameLogic.GetCell(column + dx, row + dy);
        return cell != null ? cell.candy : null;
    }

    public bool IsAvailable()
    {
        return cellConfig.isAvalable;
    }

    public bool CanMove()
    {
        // An empty cell never moves, and a caged one never moves even with a movable candy.
        return tutorialCanMove && !cage && candy != null && candy.CanMove()
               && (movingJelly == null || movingJelly.CanMove());
    }

    public void SetTutorial(bool canMove, bool visible)
    {
        tutorialCanMove = canMove;
        tutorialVisible = visible;
    }

    // A new normal candy of that colour (by default one that lines up nothing) on this cell.
    public void AddNormalCandy(ColorKind color = ColorKind.None)
    {
        candy = (CandyObject) PlainPrefab.Create(typeof(NormalCandy), The.gameLogic.gameObject);
        candy.Cell = this;
        candy.color = color != ColorKind.None ? color : The.gameLogic.RandomColor(this);
        candy.transform.localPosition = localPosition;
    }
}
