// Stand-in for NGUI's UIWidget: a drawable UI element with a tint colour (alpha is the colour's alpha).
using UnityEngine;

public class UIWidget : UIRect {
	Color mColor = Color.white;

	public Color color {
		get { return mColor; }
		set { mColor = value; }
	}

	public float alpha {
		get { return mColor.a; }
		set { mColor.a = value; }
	}
}
