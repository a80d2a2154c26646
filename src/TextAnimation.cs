using System;
using UnityEngine;

// A floating text (score, big message): it rises and fades out over animDuration, then hides and runs onFinished.
public class TextAnimation : MonoBehaviour {
	public UILabel label;
	// The colours SetColor picks from, by number.
	public Color[] colors;
	public float animDuration = 1f;

	public Action onFinished;

	private const float FlyHeight = 60f;

	private bool animating;
	private bool big;
	private float elapsed;
	private Vector3 startPosition;

	public void SetText(string text) {
		Label.text = text;
	}

	public void SetColor(int color) {
		Label.color = colors != null && color >= 0 && color < colors.Length ? colors[color] : Color.white;
	}

	public void SetPosition(Vector3 position) {
		transform.localPosition = position;
	}

	// A big text stays in place; a small one rises.
	public void StartAnimation(bool big = false) {
		this.big = big;
		elapsed = 0f;
		startPosition = transform.localPosition;
		Label.alpha = 1f;
		animating = true;
		NGUITools.SetActiveSelf(gameObject, true);
	}

	// Back to the start, stopped, to be used again.
	public void Reset() {
		animating = false;
		elapsed = 0f;
		Label.alpha = 1f;
	}

	// The label shown: the prefab's, else one on this object.
	private UILabel Label {
		get {
			if (label == null) {
				label = gameObject.AddComponent<UILabel>();
			}
			return label;
		}
	}

	private void Update() {
		if (!animating) {
			return;
		}
		elapsed += Time.deltaTime;
		float factor = animDuration > 0f ? Mathf.Clamp01(elapsed / animDuration) : 1f;
		if (!big) {
			transform.localPosition = startPosition + new Vector3(0f, FlyHeight * factor, 0f);
		}
		Label.alpha = factor < 0.5f ? 1f : (1f - factor) * 2f;
		if (factor >= 1f) {
			animating = false;
			NGUITools.SetActiveSelf(gameObject, false);
			if (onFinished != null) {
				onFinished();
			}
		}
	}
}
