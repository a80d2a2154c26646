using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

// GUI helpers: timeouts, button state, the ghost animations of widgets.
public static class UIUtils {
	// Runs the timeouts' and the animations' coroutines.
	private class Runner : MonoBehaviour {
	}

	private static Runner runner;

	private const float GhostTime = 0.4f;
	private const float GhostGrow = 1.5f;

	// Runs action after the given milliseconds of game time (of real time when ignoreTimeScale). No caller asks for a
	// unique (named) timeout, so name and unique change nothing.
	public static void SetTimeout(Action action, int milliseconds, string name = "", bool ignoreTimeScale = false, bool unique = false) {
		GetRunner().StartCoroutine(Timeout(action, milliseconds / 1000f, ignoreTimeScale));
	}

	private static IEnumerator Timeout(Action action, float seconds, bool ignoreTimeScale) {
		float end = (ignoreTimeScale ? Time.unscaledTime : Time.time) + seconds;
		while ((ignoreTimeScale ? Time.unscaledTime : Time.time) < end) {
			yield return null;
		}
		action();
	}

	public static void SetEnabled(UIButton button, bool enabled) {
		if (button != null) {
			button.isEnabled = enabled;
		}
	}

	// A copy of the widget grows and fades out over it.
	public static void AnimateGhost(GameObject go) {
		Transform parent = go.transform.parent;
		GameObject ghost = NGUITools.AddChild(parent != null ? parent.gameObject : null, go);
		ghost.transform.localPosition = go.transform.localPosition;
		ghost.transform.localScale = go.transform.localScale;
		TweenAlpha.Begin(ghost, GhostTime, 0f);
		GetRunner().StartCoroutine(Move(ghost, ghost.transform.localPosition, ghost.transform.localPosition,
			go.transform.localScale, go.transform.localScale * GhostGrow, GhostTime, delegate {
				NGUITools.Destroy(ghost);
			}));
	}

	// The widget comes back to its place and size: from posTween higher and sizeTween percent bigger, over time seconds.
	public static void AnimateGhostBack(GameObject go, float sizeTween, float posTween, float time, Action onFinished) {
		Vector3 position = go.transform.localPosition;
		Vector3 scale = go.transform.localScale;
		GetRunner().StartCoroutine(Move(go, position + new Vector3(0f, posTween, 0f), position,
			scale * (1f + sizeTween / 100f), scale, time, onFinished));
	}

	private static IEnumerator Move(GameObject go, Vector3 fromPosition, Vector3 toPosition, Vector3 fromScale, Vector3 toScale, float time, Action onFinished) {
		float elapsed = 0f;
		while (go != null) {
			float factor = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
			go.transform.localPosition = Vector3.Lerp(fromPosition, toPosition, factor);
			go.transform.localScale = Vector3.Lerp(fromScale, toScale, factor);
			if (factor >= 1f) {
				if (onFinished != null) {
					onFinished();
				}
				yield break;
			}
			yield return null;
			elapsed += Time.deltaTime;
		}
	}

	private static Runner GetRunner() {
		if (runner == null) {
			GameObject go = new GameObject("UIUtils");
			Object.DontDestroyOnLoad(go);
			runner = go.AddComponent<Runner>();
		}
		return runner;
	}
}
