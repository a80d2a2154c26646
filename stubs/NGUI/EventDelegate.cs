// Stand-in for NGUI's EventDelegate: a callback kept in a button's, toggle's or tween's list; Execute(list) runs them all.
using System.Collections.Generic;

public class EventDelegate {
	public delegate void Callback();

	Callback mCallback;

	public EventDelegate(Callback callback) {
		mCallback = callback;
	}

	public bool Execute() {
		if (mCallback == null) return false;
		mCallback();
		return true;
	}

	// Replaces the list's delegates with the one callback.
	public static EventDelegate Set(List<EventDelegate> list, Callback callback) {
		if (list == null) return null;
		EventDelegate del = new EventDelegate(callback);
		list.Clear();
		list.Add(del);
		return del;
	}

	// Runs every delegate of the list (a copy, so a callback may change the list).
	public static void Execute(List<EventDelegate> list) {
		if (list == null) return;
		foreach (EventDelegate del in list.ToArray()) {
			if (del != null) del.Execute();
		}
	}
}
