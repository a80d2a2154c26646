/*
 * Measures a span of game time from construction; each call compares against Time.time at that
 * moment.
 */
using UnityEngine;

public class Timer {
	float startTime;
	float seconds;

	public Timer(float seconds) {
		this.seconds = seconds;
		startTime = Time.time;
	}

	public bool IsEnded() {
		return Time.time >= startTime + seconds;
	}

	public float GetCompletePercent() {
		return Mathf.Clamp01((Time.time - startTime) / seconds);
	}
}
