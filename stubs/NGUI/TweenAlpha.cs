// Stand-in for NGUI's TweenAlpha: fades the alpha of the widget on the same object from one value to another.
using UnityEngine;

public class TweenAlpha : UITweener {
	public float from = 1f;
	public float to = 1f;

	float mAlpha = 1f;

	// The widget's alpha; an object without a widget keeps the value here.
	public float value {
		get {
			UIWidget widget = GetComponent<UIWidget>();
			return widget != null ? widget.alpha : mAlpha;
		}
		set {
			mAlpha = value;
			UIWidget widget = GetComponent<UIWidget>();
			if (widget != null) widget.alpha = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished) {
		value = Mathf.Lerp(from, to, factor);
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha) {
		TweenAlpha comp = UITweener.Begin<TweenAlpha>(go, duration);
		comp.from = comp.value;
		comp.to = alpha;
		return comp;
	}
}
