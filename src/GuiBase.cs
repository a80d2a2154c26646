/*
 * Static GUI helpers shared across scenes. They find the scene's GuiBasePrefabs holder on demand
 * and send screen blocking, the progress bar, floating text, house ads and popups through it. A
 * scale factor, resizeKoef, compares the screen size with the UI root's reference size. The GUI
 * matrix and the conversions between main camera world space and UI root coordinates both reuse
 * it. The level entry point chooses a popup from progress and unlock state, and calls itself again
 * from unlock popup callbacks once the lock is gone. Resource listeners and floating texts sit in
 * static lists that last until they are removed or reset.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class GuiBase {
	
	/// <summary>
	/// Screen-to-root scale. It stays 1 until UpdateResizeKoef runs, and every root-size and
	/// UI-position conversion below divides by it.
	/// </summary>
	private static float resizeKoef = 1f;
	public static float mainCameraHeight = 1f;
	private static Camera guiCamera;
	public static ScreenManager screenManager;
	private static GuiBasePrefabs guiPrefabs;
	
	public static string duelFriendUid;
	public static string duelInvitationFriendUid;
	
	internal bool pauseOnNGui = true;
	internal static DifficultySelectorPopup DifficultySelectorPopup;

	public static Camera GuiCamera {
		get {
			// If no camera is set yet, asks the prefabs holder to run ManualAwake first. The
			// getter then returns the field as it is after that call, which may still be null.
			if (guiCamera == null && GuiPrefabs != null) {
				GuiPrefabs.ManualAwake();
			}
			return guiCamera;
		}
		set {
			guiCamera = value;
		}
	}
	
	public static UIRoot UIRoot2D {
		get { return GuiPrefabs != null ? GuiPrefabs.uiRoot2D : null; }
	}

	public static UnityEngine.UI.CanvasScaler UIRootCanvas {
		get { return GuiPrefabs != null ? GuiPrefabs.uiRootCanvas : null; }
	}

	public static bool ShowShortcuts {
		get {
			// Defaults to shown (1) when the preference has never been stored.
			return Prefs.GetInt(PrefsKind.ShowShortcuts, 1) != 0;
		}
		set {
			// Saves straight away so the choice persists even if the app closes without another
			// save.
			Prefs.SetInt(PrefsKind.ShowShortcuts, value ? 1 : 0);
			Prefs.Save();
		}
	}

	/// <summary>
	/// Loads the root from Resources only when the scene has no UIRoot at all. Any existing root,
	/// however many there are, is left alone, and the new one is added with no parent.
	/// </summary>
	public static void CheckOrAddUIRoot() {
		List<UIRoot> uiRootsOnScene = new List<UIRoot>();
		Object[] roots = Object.FindObjectsOfType(typeof(UIRoot));
		foreach (UIRoot root in roots) {
			uiRootsOnScene.Add(root);
		}
		if (uiRootsOnScene.Count == 0) {
			GameObject guiPrefab = Resources.Load("ui/UIRoot") as GameObject;
			Transform gui = NGUITools.AddChild(null, guiPrefab).transform;
			gui.name = "!UIRoot";
		}
	}

	public static GuiBasePrefabs GuiPrefabs {
		get {
			if (guiPrefabs == null) {
				// Searches the scene only while nothing is cached. When several holders exist, the
				// loop leaves the last one found cached. With none found the getter returns null
				// and searches again on the next call.
				Object[] objects = Object.FindObjectsOfType(typeof(GuiBasePrefabs));
				foreach (GuiBasePrefabs o in objects) {
					GuiPrefabs = o;
				}
			}
			if (guiPrefabs == null) {
				return null;
			}
			return guiPrefabs;
		}
		set { guiPrefabs = value; }
	}
	
	private void Awake() {
		ResizeScreen();
	}

	/// <summary>
	/// A ScreenManager, when one is assigned, does its own resizing. Otherwise the scale is
	/// recomputed here.
	/// </summary>
	static public void ResizeScreen() {
		if (screenManager != null) {
			screenManager.ResizeScreen();
		} else {
			UpdateResizeKoef();
		}
	}

	static public void UpdateResizeKoef() {
		float minimalWidth = GetMinimalWidth();
		float minimalHeight = GetMinimalHeight();
		// Uses the smaller ratio so the whole reference area fits on screen. Example: a 1440x1920
		// screen against a 720x1280 reference gives min(2, 1.5) = 1.5.
		resizeKoef = Mathf.Min( Screen.width / minimalWidth, Screen.height / minimalHeight );
	}

	static public void SetGuiMatrix() {
		GUI.matrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity,
			new Vector3( resizeKoef, resizeKoef, 1 ) );
	}
	
	/// <summary>
	/// These four helpers read the cached field directly rather than the GuiPrefabs lookup, so they
	/// rely on an earlier lookup or assignment having filled it.
	/// </summary>
	public static void SetBlockedScreen() {
		guiPrefabs.SetBlockedScreen();
	}
	
	public static void SetUnBlockedScreen() {
		guiPrefabs.SetUnBlockedScreen();
	}

	public static void SetBanScreen() {
		guiPrefabs.SetBanScreen();
	}

	public static void TakeScreenshot() {
		guiPrefabs.TakeScreenshot();
	}

	public static void TryShowDifficultySelectorPopup(CampaignLevelIndex campaignLevelIndex, bool loadMenuOnCancel = false) {
		Campaign currentCampaign = campaignLevelIndex.campaign;
		// Looks up the level config; a null result here means the stored index doesn't point at a
		// level.
		LevelConfigAbstract currentLevelConfig = The.campaigns.GetLevelByIndex(currentCampaign, campaignLevelIndex.levelIndex, false);
		if (currentLevelConfig == null) {
			// Only without real world-map campaigns is the index rebuilt. If the rebuilt index is
			// null, the original campaign is kept and the level stays null.
			if (!The.setup.hasRealCampaignsOnWorldMap) {
				campaignLevelIndex = CampaignLevelIndex.ConstructCorrectLevelIndex(campaignLevelIndex.campaign, campaignLevelIndex.levelIndex);
				if (campaignLevelIndex != null) {
					currentCampaign = campaignLevelIndex.campaign;
					currentLevelConfig = The.campaigns.GetLevelByIndex(currentCampaign, campaignLevelIndex.levelIndex, false);
				}
			}
		}
		System.Action onClose = null;
		if (loadMenuOnCancel) {
			onClose = The.scenesLogic.LoadWorldMapSceneOrMenu;
		}

		if (currentLevelConfig == null) {
			// With no level found, the selection screen opens on the campaign after the current
			// one instead.
			Campaign nextCampaign = The.campaignSetup.GetNextCampaign(currentCampaign);
			CampaignSelectionScreen.ShowPopup(nextCampaign, null, onClose);
		} else {
			UnlockState unlockState = UnlockState.Unlocked;
			// In the default game kind every level counts as unlocked; otherwise progress decides.
			if (The.gameKind != default(GameKind)) {
				unlockState = ProgressLogic.GetLevelUnlockState(currentLevelConfig);
			}
			ProgressLogic.LevelSpriteConfig bigState = ProgressLogic.GetLevelStateConfig(currentLevelConfig.levelParameters.levelType, unlockState);
			switch (bigState.action) {
				case LevelButtonAction.NoAction:
					break;
				case LevelButtonAction.StartLevel:
					global::DifficultySelectorPopup.ShowPopup(currentLevelConfig, onClose);
					break;
				case LevelButtonAction.ShowLevelRequirements:
					// After the requirements popup, the unlock state is checked again. The method
					// re-enters only once requirements no longer block the level, so a
					// still-locked level doesn't loop.
					LevelUnlockPopup.ShowPopup(currentLevelConfig, delegate {
						var state = ProgressLogic.GetLevelStateConfig(currentLevelConfig.levelParameters.levelType, ProgressLogic.GetLevelUnlockState(currentLevelConfig));
						if (state.action != LevelButtonAction.ShowLevelRequirements) {
							GuiBase.TryShowDifficultySelectorPopup(campaignLevelIndex, loadMenuOnCancel);
						}
					}, onClose);
					break;
				case LevelButtonAction.ShowLevelUnlock:
					LevelUnlockPopup.ShowPopup(currentLevelConfig, null, onClose);
					break;
				case LevelButtonAction.CampaignUnlockScreen:
					// Re-enters only if the campaign was actually unlocked while the popup was
					// open.
					CampaignUnlockPopup.ShowPopup(currentCampaign, delegate {
						if (ProgressLogic.IsCampaignUnlocked(currentCampaign)) {
							GuiBase.TryShowDifficultySelectorPopup(campaignLevelIndex, loadMenuOnCancel);
						}
					}, onClose);
					break;
				case LevelButtonAction.ShowBonusPopupStart:
					PopupBonusStart.ShowPopup(delegate {
					}, currentLevelConfig);

					break;
				case LevelButtonAction.ShowBonusPopupLocked:
					PopupBonusUnavailable.ShowPopup(delegate {
					}, currentLevelConfig);
					break;
				default:
					Debug.LogError("Unknown action :" + bigState.action);
					break;
			}
		}
	}

	public static List<IResourcesListener> ResourceListeners = new List<IResourcesListener>();

	public static void AddResourceListener(IResourcesListener resourcesListener)
	{
		ResourceListeners.Add(resourcesListener);
	}
	public static void RemoveResourceListener(IResourcesListener resourcesListener) {
		ResourceListeners.Remove(resourcesListener);
	}
	public static void UpdateResourceListeners(ResourceType resourceType, string comment) {
		// Iterates over a copy so a listener can add or remove listeners inside UpdateResources
		// without breaking the loop. Only listeners whose type matches are refreshed.
		List<IResourcesListener> list = new List<IResourcesListener>(ResourceListeners);
		foreach (IResourcesListener resourcesListener in list) {
			if (resourcesListener.GetResourceType() == resourceType) {
				resourcesListener.UpdateResources();
			}
		}
	}
	
	public static void UpdateAllResourceListeners() {
		List<IResourcesListener> list = new List<IResourcesListener>(ResourceListeners);
		foreach (IResourcesListener resourcesListener in list) {
			resourcesListener.UpdateResources();
		}
	}

	/// <summary>
	/// Guards against a second big text while one is on screen; it is cleared only when that text's
	/// onFinished runs.
	/// </summary>
	static bool bigTextSpawned = false;
	public static TextAnimation SpawnBigText(string text, System.Action onFinishAction = null, float animDuration = 1.3f) {
		try {
			// Returns null when a big text is already showing or when creating it throws; the
			// exception is logged rather than passed on.
			if (!bigTextSpawned) {
				bigTextSpawned = true;
				TextAnimation floatingText = NGUITools.AddChild(GetPopupParent(), guiPrefabs.floatingTextRedPrefab.gameObject).GetComponent<TextAnimation>();
				floatingText.transform.localPosition = Vector3.zero;
				floatingText.StartAnimation(true);
				floatingText.animDuration = animDuration;
				floatingText.SetText(text);
				floatingText.onFinished = delegate {
					bigTextSpawned = false;
					if (onFinishAction != null) {
						onFinishAction();
					}
				};
				return floatingText;
			}
		} catch (System.Exception ex) {
			Debug.LogError(ex);
		}
		return null;
	}

	public static TextAnimation SpawnColoredText(Vector3 spawnPosition, int resources, int color, int multiplier = 1, GameObject specialTextPrefab = null) {
		TextAnimation floatingText = GetFloatingText(specialTextPrefab);

		floatingText.SetPosition(spawnPosition);
		floatingText.SetColor(color);
		floatingText.StartAnimation();
		// A multiplier of 1 or less shows just the number. Example: 50 with multiplier 3 shows "50
		// x3", with the "x3" part in NGUI colour markup.
		if(multiplier <= 1){
			floatingText.SetText(resources.ToString());
		} else {
			floatingText.SetText(resources + " [ffffffaa]x" + multiplier + "[-]");
		}
		return floatingText;
	}

	static List<TextAnimation> floatingTextList = new List<TextAnimation>();
	private static TextAnimation GetFloatingText(GameObject specialTextPrefab = null) {
		GameObject textPrefab = guiPrefabs.floatingTextPrefab.gameObject;
		if (specialTextPrefab != null) {
			textPrefab = specialTextPrefab;
		}
		// Pool cap of 24 texts. Below it a new text is created under the popup parent; at the cap
		// the oldest is reused.
		int maxFloatingObjects = 3 * 8;
		if (floatingTextList.Count < maxFloatingObjects) {
			TextAnimation floatingText = NGUITools.AddChild(GetPopupParent(), textPrefab).GetComponent<TextAnimation>();
			floatingTextList.Add(floatingText);
			return floatingText;
		} else {
			// Moves the oldest entry to the end of the list and resets it, so reuse cycles through
			// the pool in order.
			TextAnimation tanim = floatingTextList[0];
			floatingTextList.Remove(tanim);
			floatingTextList.Add(tanim);

			tanim.Reset();
			return tanim;
		}
	}

	/// <summary>
	/// Replaces the list without destroying the texts it held; the old objects are simply no longer
	/// tracked.
	/// </summary>
	public static void ResetFloatingTextList() {
		floatingTextList = new List<TextAnimation>();
	}

	public static bool IsOnGuiElement(Vector3 position) {
		Ray ray = GuiCamera.ScreenPointToRay(position);
		RaycastHit hit;
		// Any collider hit along the GUI camera ray counts, with default range and layers.
		if (Physics.Raycast(ray, out hit)) {
			return true;
		}
		return false;
	}
	
	public static void GiftResponsePopups(GiftResponse giftResponse, List<GiftResponse> currentGifts, System.Action onClose) {
		// With the skip flag set, no popup is shown and onClose is scheduled with a delay of 100
		// instead.
		if (The.config.HasFlag(Flag.SkipGiftPopups)) {
			if (onClose != null) {
				UIUtils.SetTimeout(onClose, 100, string.Empty, true);
			}
			return;
		}

		if (giftResponse != null) {
			// Each gift type is shown at most once while shownGiftPopupsList holds it. A repeated
			// type, or a null response, returns without calling onClose.
			if (!shownGiftPopupsList.Contains(giftResponse.type)) {
				switch (giftResponse.type) {
					case GiftType.LIFE:
						ReceivedGiftPopup.ShowPopup(giftResponse, currentGifts, GiftType.LIFE, onClose);
						break;
					case GiftType.UNLOCK_ACCEPTED:
						LevelConfigAbstract maxUnlockedLevel = ProgressLogic.GetLevelConfig(ProgressLogic.GetMaxUnlockedLevelAndCampaign());
						LevelRequirements levelRequirements = maxUnlockedLevel.GetRequirements();
						// Without key requirements on the highest unlocked level, onClose runs at
						// once and the method returns before the type is recorded as shown.
						if (levelRequirements == null || !levelRequirements.IsKeys()) {
							if (onClose != null) {
								onClose();
							}
							return;
						}
						ReceivedKeyPopup.ShowPopup(giftResponse, currentGifts, GiftType.UNLOCK_ACCEPTED, onClose);
						break;
					case GiftType.GIFT:
						RequestGiftPopup.ShowPopup(giftResponse, currentGifts, GiftType.GIFT, onClose);
						break;
					case GiftType.UNLOCK:
						RequestKeyPopup.ShowPopup(giftResponse, currentGifts, GiftType.UNLOCK, onClose);
						break;
					case GiftType.ACCEPT:
						Debug.LogError("Got gift responce: ACCEPT" + giftResponse);
						break;
					case GiftType.REJECT:
						Debug.LogError("Got gift responce: REJECT" + giftResponse);
						break;
					case GiftType.MESSAGE:
						Debug.LogError("Got gift responce: MESSAGE");
						Debug.Log(giftResponse);
						ConfirmPopup.ShowPopup(giftResponse.data);
						break;
				}
				Debug.Log("Adding to shown gift type id:" + giftResponse.type);
				// Recorded after the switch for every type that reaches here, including those that
				// only log.
				shownGiftPopupsList.Add(giftResponse.type);	
			} else {
				Debug.Log("Not showing gift request of type (Already shown):" + giftResponse.type);
			}
		}
	}


	public static List<GiftType> shownGiftPopupsList = new List<GiftType>();

	public static void MessagePopup(FriendInfo friendInfo) {
		Debug.Log("Here will be popup with textarea and send button :)");
	}

	
	public static float GetUIRootWidth() {
		// Screen size expressed in reference units. Example: width 1440 at scale 1.5 gives 960.
		return Screen.width / resizeKoef;
	}

	public static float GetUIRootHeight() {
		return Screen.height / resizeKoef;
	}

	public static GameObject GetPopupParentUGUI(){
		return UIRootCanvas != null ? UIRootCanvas.gameObject : null;

	}
	public static GameObject GetPopupParent(){
		return UIRoot2D != null ? UIRoot2D.gameObject : null;
	}

	public static float GetMinimalWidth() {
		if (UIRoot2D != null) {
			return UIRoot2D.manualWidth;
		} else if (UIRootCanvas != null) {
			return UIRootCanvas.referenceResolution.x;	
		}
		// Fixed fallbacks are used when neither an NGUI root nor a canvas scaler is present.
		return 720;
	}

	public static float GetMinimalHeight() {
		if (UIRoot2D != null) {
			return UIRoot2D.manualHeight;
		} else if (UIRootCanvas != null) {
			return UIRootCanvas.referenceResolution.y;	
		}

		return 1280;
	}

	public static Vector2 SetPosition(Vector2 globalPosition) {
		// Converts through viewport space: main camera world point to viewport, then to the GUI
		// camera's world point. FromUIPositionToWorld below runs the same path in reverse.
		return GuiCamera.ViewportToWorldPoint(Camera.main.WorldToViewportPoint(globalPosition));
	}

	public static Vector2 FromUIPositionToWorld(Vector2 uiWorldPosition) {
		return Camera.main.ViewportToWorldPoint(GuiCamera.WorldToViewportPoint(uiWorldPosition));
	}

	public static Vector2 GetUIPositionFromCameraWorldPosition(Vector2 globalPosition) {
		// Recentres the viewport on (0.5, 0.5), then removes the scale, so the result is an offset
		// from the screen centre in root units. Example: viewport x 0.75 on a 1080-wide screen at
		// scale 1.5 gives 0.25 / 1.5 * 1080 = 180.
		Vector3 temp = Camera.main.WorldToViewportPoint(globalPosition) - new Vector3(0.5f, 0.5f);
		temp /= resizeKoef;
		return GuiCamera.ViewportToScreenPoint(temp);
	}

	public static Vector3 GetRelativeToRootPosition(Transform transform) {
		Vector3 temp = GuiCamera.WorldToViewportPoint(transform.position) - new Vector3(0.5f, 0.5f);
		temp /= resizeKoef;
		return GuiCamera.ViewportToScreenPoint(temp);
	}

	public static void ShowProgress()
	{
		if (GuiPrefabs != null) {
			if (GuiPrefabs.smallProgressBar == null) {
				// A bar prefab from GuiSettings is preferred, and the prefab on the holder is the
				// fallback. Once created, the bar is kept and reused.
				GuiSettings guiSettings = GuiSettings.GetInstance();
				if (guiSettings != null && guiSettings.smallProgressBarPrefab != null) {
					GuiPrefabs.smallProgressBar = NGUITools.AddChild(GetPopupParent(), guiSettings.smallProgressBarPrefab.gameObject).GetComponent<UIProgressBar>();
				}
			}
			
			if (GuiPrefabs.smallProgressBar == null && GuiPrefabs.smallProgressBarPrefab != null) {
				GuiPrefabs.smallProgressBar = NGUITools.AddChild(GetPopupParent(), GuiPrefabs.smallProgressBarPrefab.gameObject).GetComponent<UIProgressBar>();
			}

			if (GuiPrefabs.smallProgressBar != null) {
				// The fade-in runs only when the bar goes from hidden to shown: a 0.3-second alpha
				// tween to 1, with its start set to 0.
				if (!GuiPrefabs.smallProgressBarShown) {
					GuiPrefabs.smallProgressBarShown = true;
					NGUITools.SetActiveSelf(GuiPrefabs.smallProgressBar.gameObject, true);
					TweenAlpha fadeIn = TweenAlpha.Begin(GuiPrefabs.smallProgressBar.gameObject, 0.3f, 1f);
					fadeIn.Sample(0, false);
					fadeIn.from = 0f;
				}
				// Every call resets the value to 0, including calls for a bar that is already
				// visible.
				SetProgress(0);
			}
		}
	}

	public static bool SmallProgressBarExists() {
		// True only when no bar instance exists yet, a prefab is available from either source, and
		// the bar isn't marked shown; that is, when a bar can still be created.
		return GuiPrefabs != null && GuiPrefabs.smallProgressBar == null && 
		       (GuiPrefabs.smallProgressBarPrefab != null || (GuiSettings.GetInstance() != null && GuiSettings.GetInstance().smallProgressBarPrefab != null)) &&
			   !GuiPrefabs.smallProgressBarShown;
	}

	public static void SetProgress(float progress) {
		if (GuiPrefabs != null && GuiPrefabs.smallProgressBar != null) {
			if (GuiPrefabs.smallProgressBarShown) {
				GuiPrefabs.smallProgressBar.value = progress;
			}
		} else if (SmallProgressBarExists()) {
			Debug.Log("Showing gui progress on value:" + progress);
			ShowProgress();
		}
	}
	
	public static void HideProgress() {
		if (GuiPrefabs != null && GuiPrefabs.smallProgressBar != null && GuiPrefabs.smallProgressBarShown) {
				// Only deactivates the bar, so the next ShowProgress reuses it and fades it in
				// again.
				NGUITools.SetActiveSelf(GuiPrefabs.smallProgressBar.gameObject, false);
				GuiPrefabs.smallProgressBarShown = false;	
		}
	}

	public static void TweenRoundedFly(GameObject flyObject, float time, Transform fromTransform, Vector3 toUIRootPosition, System.Action action) {
		TweenRoundedFly tween = global::TweenRoundedFly.Begin(flyObject, time, toUIRootPosition, false);
		// The start point is the source transform's main camera position converted into UI root
		// coordinates, so the source may be a world object.
		tween.from = GetUIPositionFromCameraWorldPosition(fromTransform.position);
		// With ignoreTimeScale false the flight follows Time.timeScale and stops while time is
		// paused.
		tween.ignoreTimeScale = false;
		// Set replaces any delegates already on onFinished.
		EventDelegate.Set(tween.onFinished, delegate() {
			if (action != null) {
				action();
			}
		});
	}
	
	public static void ShowBigHouseAds()
	{
		// Only one interstitial at a time: nothing is created while an instance exists, or while
		// no holder is cached.
		if (VgInterstitialNGUI.instance != null) {
			return;
		}

		if (guiPrefabs == null) {
			return;	
		}

		GameObject adsPrefab = guiPrefabs.houseAdsPrefabHorizontal;

		if (adsPrefab == null && guiPrefabs.houseAdsPrefabVertical == null) {
			Debug.LogError("No guibase VgInterstitialNGUI prefabs found!");
			return;
		}

		// Wide screens prefer the horizontal prefab and fall back to the vertical one. Other
		// screens prefer the vertical prefab and fall back to the horizontal one.
		if (ScreenSizeListener.IsWide()) {
			if (adsPrefab == null) {
				adsPrefab = guiPrefabs.houseAdsPrefabVertical;
			}
		} else {
			if (guiPrefabs.houseAdsPrefabVertical != null) {
				adsPrefab = guiPrefabs.houseAdsPrefabVertical;
			}
		}
		if (adsPrefab == null) {
			return;
		}

		// Instantiated with no parent.
		GameObject.Instantiate(adsPrefab);
	}
}
