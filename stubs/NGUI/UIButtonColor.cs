// Stand-in for NGUI's UIButtonColor: a control that keeps its visual state (normal, hover, pressed, disabled).
public class UIButtonColor : UIWidgetContainer {
	public enum State {
		Normal = 0,
		Disabled = 3,
	}

	State mState = State.Normal;

	// instant only matters for NGUI's colour fade; the state is kept either way.
	public virtual void SetState(State state, bool instant) {
		mState = state;
	}
}
