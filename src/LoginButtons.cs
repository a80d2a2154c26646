using System;
using UnityEngine;

// The sign-in buttons of a popup; callback runs after a sign-in attempt.
public class LoginButtons : MonoBehaviour {
	public UIButton googleLoginButton;

	public Action callback;

	protected IngamePopup focusPopup;

	private void Start() {
		if (googleLoginButton != null) {
			EventDelegate.Set(googleLoginButton.onClick, () => Auth.LoginWithGoogle(callback));
		}
	}

	// The popup whose focus these buttons set, when it leaves that to code.
	public void SetAutoFocus(IngamePopup popup) {
		focusPopup = popup.AutofocusSetFromCode() ? popup : null;
	}
}
