// Stand-in for NGUI's UIRect: the base of NGUI's drawable widgets.
using UnityEngine;

public abstract class UIRect : MonoBehaviour {
}
