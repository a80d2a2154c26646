using System;
using UnityEngine;

// The base of the game's popups: a popup is made once from its prefab (PrefabLibrary), shown by StartAnimation and hidden by Close.
public class IngamePopup : MonoBehaviour {
	public UIButton CloseButton;

	public Action onClose;

	private bool manualAwakeDone;
	private bool shown;

	// The popup of that type from its prefab, shown; onClose runs when it closes.
	internal static T Open<T>(Action onClose = null) where T : IngamePopup {
		T popup = PrefabLibrary.GetPreloadedPopup(typeof(T)) as T;
		popup.onClose = onClose;
		popup.StartAnimation();
		return popup;
	}

	public void StartAnimation() {
		shown = true;
		gameObject.SetActive(true);
		transform.SetAsLastSibling();
		if (!manualAwakeDone) {
			manualAwakeDone = true;
			if (CloseButton != null) {
				EventDelegate.Set(CloseButton.onClick, Close);
			}
			ManualAwake();
		}
		ManualStart();
	}

	public void Close() {
		if (!shown) {
			return;
		}
		shown = false;
		BeforeClose();
		gameObject.SetActive(false);
		Action callback = onClose;
		onClose = null;
		if (callback != null) {
			callback();
		}
	}

	public void Cancel() {
		Close();
	}

	// Hides the popup at once; closes it too when close is true, else it waits hidden for a later Close.
	public void SlowHide(bool close) {
		gameObject.SetActive(false);
		if (close) {
			Close();
		}
	}

	protected internal virtual bool AutofocusSetFromCode() {
		return false;
	}

	protected virtual void ManualAwake() {
	}

	protected virtual void ManualStart() {
	}

	protected virtual void BeforeClose() {
	}

	protected virtual void ManualOnDestroy() {
	}

	private void OnDestroy() {
		ManualOnDestroy();
	}
}
