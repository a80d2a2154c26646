/*
 * Keeps one of two GUI variants active according to ScreenSizeListener.IsWide. It checks on Awake,
 * and every frame in the editor while not playing, so edit-time previews follow the view's shape.
 */
using UnityEngine;

[ExecuteInEditMode]
public class GuiWideSwitcher : MonoBehaviour {
	public GameObject WideUI;
	public GameObject TallUI;

	void Awake() {
		SwitchGameObjects();
	}
	
	void  Update () {
		if(!Application.isPlaying && UnityEngine.Application.isEditor){
			SwitchGameObjects();
		}
	}

	void SwitchGameObjects() {
		if(WideUI != null && TallUI != null) {
			if (ScreenSizeListener.IsWide()) {
				// Switches only when the wanted variant is inactive, so repeated editor updates
				// don't re-toggle or re-log.
				if (!WideUI.activeSelf) {
					NGUITools.SetActiveSelf(WideUI, true);
					NGUITools.SetActiveSelf(TallUI, false);

					Debug.Log("Switched to Horizontal GUI");
				}
			} else {
				if (!TallUI.activeSelf) {
					NGUITools.SetActiveSelf(WideUI, false);
					NGUITools.SetActiveSelf(TallUI, true);

					Debug.Log("Switched to Vertical GUI");
				}
			}
		}
	}
}
