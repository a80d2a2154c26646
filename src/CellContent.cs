using UnityEngine;

public abstract class CellContent : MonoBehaviour
{
    protected Cell cell;

    public virtual void ManualStart(Cell cell1)
    {
        cell = cell1;
        transform.localPosition = cell1.localPosition;
    }

    public abstract bool CanMove();

    public abstract void ClearContent();

    public abstract CellKind GetCellKind();

    public abstract int GetEstimatedScore();

    public abstract int GetNeighbourEstimatedScore();

    public abstract void Kill();

    public abstract void OnCandyKilled();

    public abstract void OnNeighbourKilled(int comboId);
}
