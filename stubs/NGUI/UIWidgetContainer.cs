// Stand-in for NGUI's UIWidgetContainer: the base of NGUI's controls (buttons, toggles, grids, progress bars).
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour {
}
