// Stand-in for NGUI's UIGrid: lays its active children out in rows of fixed-size cells.
using UnityEngine;

public class UIGrid : UIWidgetContainer {
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	// Cells on a line before the next line starts (0: one line).
	public int maxPerLine = 0;

	// Places the active children, in child order, cell by cell from the grid's origin (x to the right, y down).
	public void Reposition() {
		int x = 0;
		int y = 0;
		Transform t = transform;
		for (int i = 0; i < t.childCount; ++i) {
			Transform child = t.GetChild(i);
			if (!child.gameObject.activeSelf) continue;
			Vector3 pos = child.localPosition;
			pos.x = cellWidth * x;
			pos.y = -cellHeight * y;
			child.localPosition = pos;
			if (++x >= maxPerLine && maxPerLine > 0) {
				x = 0;
				++y;
			}
		}
	}
}
