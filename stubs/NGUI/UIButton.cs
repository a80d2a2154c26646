// Stand-in for NGUI's UIButton: a button whose onClick delegates run on a tap (the host taps with EventDelegate.Execute(button.onClick)).
using System.Collections.Generic;

public class UIButton : UIButtonColor {
	public List<EventDelegate> onClick = new List<EventDelegate>();

	bool mIsEnabled = true;

	// A disabled button shows the Disabled state; enabling it again shows Normal.
	public virtual bool isEnabled {
		get { return enabled && mIsEnabled; }
		set {
			if (mIsEnabled == value) return;
			mIsEnabled = value;
			SetState(value ? State.Normal : State.Disabled, false);
		}
	}
}
