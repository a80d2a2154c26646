// Stand-in for NGUI's UIRoot: the top of an NGUI hierarchy, with the virtual screen size the UI is laid out for.
using UnityEngine;

public class UIRoot : MonoBehaviour {
	public int manualWidth = 1280;
	public int manualHeight = 720;
}
