// Stand-in for NGUI's UIButtonColor: a control that keeps its visual state (normal, hover, pressed, disabled).
public class UIButtonColor : UIWidgetContainer {
	public enum State {
		Normal = 0,
		Hover = 1,
		Pressed = 2,
		Disabled = 3,
	}

	State mState = State.Normal;

	public State state {
		get { return mState; }
		set { SetState(value, false); }
	}

	// instant only matters for NGUI's colour fade; the state is kept either way.
	public virtual void SetState(State state, bool instant) {
		mState = state;
	}
}
