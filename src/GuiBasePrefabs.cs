using UnityEngine;
using UnityEngine.UI;

// The GUI's scene object: the UI roots and the prefabs GuiBase spawns (floating texts, progress bar, house ads).
public class GuiBasePrefabs : MonoBehaviour {
	public UIRoot uiRoot2D;
	public CanvasScaler uiRootCanvas;
	public TextAnimation floatingTextPrefab;
	public TextAnimation floatingTextRedPrefab;
	public UIProgressBar smallProgressBarPrefab;
	public GameObject houseAdsPrefabHorizontal;
	public GameObject houseAdsPrefabVertical;

	[System.NonSerialized]
	public UIProgressBar smallProgressBar;
	[System.NonSerialized]
	public bool smallProgressBarShown;

	private GameObject blockedScreen;

	private void Awake() {
		GuiBase.GuiPrefabs = this;
	}

	// The GUI camera: the one under the UI root, else the main camera.
	public void ManualAwake() {
		Camera camera = uiRoot2D != null ? uiRoot2D.GetComponentInChildren<Camera>() : null;
		GuiBase.GuiCamera = camera != null ? camera : Camera.main;
	}

	// A screen over everything that keeps taps from the GUI below.
	public void SetBlockedScreen() {
		if (blockedScreen == null) {
			blockedScreen = NGUITools.AddChild(GuiBase.GetPopupParent());
			blockedScreen.name = "BlockedScreen";
		}
		blockedScreen.transform.SetAsLastSibling();
		NGUITools.SetActiveSelf(blockedScreen, true);
	}

	public void SetUnBlockedScreen() {
		if (blockedScreen != null) {
			NGUITools.SetActiveSelf(blockedScreen, false);
		}
	}

	// A banned player: the screen stays blocked.
	public void SetBanScreen() {
		SetBlockedScreen();
		blockedScreen.name = "BanScreen";
	}

	// Sharing a screenshot belongs to the social issue; no screen capture here yet.
	public void TakeScreenshot() {
	}
}
