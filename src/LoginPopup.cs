/*
 * Shows the preloaded login popup when a login is possible; when it is not, and the show is not
 * forced, the caller's action runs at once instead. Unless forced, the login buttons' callback
 * closes the popup and runs that action once Auth no longer reports that a login is possible.
 */
using UnityEngine;

public class LoginPopup : IngamePopup
{
    public static bool PopupExists()
    {
		return PopupManager.PopupExists(typeof(LoginPopup));
    }
    
    protected internal override bool AutofocusSetFromCode() {
		return true;
	}
    
    public static void ShowPopup(System.Action loginAction = null, bool forced = false) {
		if (!forced && !Auth.CanLogin()) {
			Debug.LogWarning("Cant show login popup - cannot login");
			if (loginAction != null) {
				loginAction();
			}
			return;
		}
		if (PopupExists()) {
			// When Google is the only login route, the existing popup must have a Google button,
			// or the caller's action runs instead of opening a popup with no usable way to log in.
			if (!forced && Auth.CanLogin() && !Auth.CanLoginWithFacebook() && Auth.CanLoginWithGoogle()) {
				LoginPopup popup = PopupManager.GetPopup(typeof(LoginPopup), 0, true) as LoginPopup;
				if (popup.loginButtons == null || popup.loginButtons.googleLoginButton == null) {
					Debug.LogWarning("Cant show login popup - cannot login");
					if (loginAction != null) {
						loginAction();
					}
					return;
				}
			}
			LoginPopup newPopup = PrefabLibrary.GetPreloadedPopup(typeof(LoginPopup), 0) as LoginPopup;
			// A forced show attaches no callback, so loginAction is not kept in that case.
			if (!forced) {
				newPopup.SetOnLogin(loginAction);
			}
			newPopup.StartAnimation();
		} else {
			Debug.LogError("No login popup found - closing!");
		}
	}
    
    private void SetOnLogin(System.Action loginAction) {
		loginButtons.SetAutoFocus(this);
		loginButtons.callback = () => {
			// The popup closes and the action runs only when Auth.CanLogin has become false after
			// a button acted; while a login is still possible the popup stays open.
			if (!Auth.CanLogin()) {
				Close();
				if (loginAction != null) {
					loginAction();
				}
			}
		};
	}

    public LoginButtons loginButtons;
}
