using Assets.__Scripts.GuiScripts.Popups;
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
	[System.NonSerialized]
	public Texture2D screenshot;

	private GameObject blockedScreen;
	private bool banned;

	// The GUI scene object from its plainest prefab. The UI root holds its camera. The prefabs wait as templates under
	// an inactive holder, so that only their copies live; a house ad's copy is a VgInterstitialNGUI; a floating text
	// has a colour for each candy colour, by its number (white for none).
	public static GuiBasePrefabs Create() {
		GuiBasePrefabs gui = PlainPrefab.Create(typeof(GuiBasePrefabs), null) as GuiBasePrefabs;
		NGUITools.AddChild(gui.uiRoot2D.gameObject).AddComponent<Camera>();
		gui.floatingTextPrefab.colors = new[] { Color.white, new Color(0f, 1f, 0f, 1f), new Color(1f, 0f, 0f, 1f),
			new Color(1f, 1f, 0f, 1f), new Color(0.5f, 0f, 1f, 1f), new Color(1f, 0.5f, 0f, 1f), new Color(0f, 0f, 1f, 1f) };
		GameObject templates = NGUITools.AddChild(gui.gameObject);
		templates.SetActive(false);
		foreach (GameObject prefab in new[] { gui.floatingTextPrefab.gameObject, gui.floatingTextRedPrefab.gameObject,
				gui.smallProgressBarPrefab.gameObject, gui.houseAdsPrefabHorizontal, gui.houseAdsPrefabVertical }) {
			prefab.transform.parent = templates.transform;
		}
		gui.houseAdsPrefabHorizontal.AddComponent<VgInterstitialNGUI>();
		gui.houseAdsPrefabVertical.AddComponent<VgInterstitialNGUI>();
		return gui;
	}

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
		if (blockedScreen != null && !banned) {
			NGUITools.SetActiveSelf(blockedScreen, false);
		}
	}

	// A banned player: the screen stays blocked.
	public void SetBanScreen() {
		SetBlockedScreen();
		blockedScreen.name = "BanScreen";
		banned = true;
	}

	// The screen as it is now, kept for sharing.
	public void TakeScreenshot() {
		screenshot = ScreenCapture.CaptureScreenshotAsTexture();
	}
}
