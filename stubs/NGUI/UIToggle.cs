// Stand-in for NGUI's UIToggle: a checkbox; changing its value runs onChange.
using System.Collections.Generic;

public class UIToggle : UIWidgetContainer {
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mValue;

	public bool value {
		get { return mValue; }
		set {
			if (mValue == value) return;
			mValue = value;
			EventDelegate.Execute(onChange);
		}
	}
}
