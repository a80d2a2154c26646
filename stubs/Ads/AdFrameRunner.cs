// Helper of the ad stand-ins (no vendor type): a MonoBehaviour on its own GameObject "AdsStandInRunner" (kept across scenes) whose Update counts frames for the ads that load and play "over frames" (AdSlot).
using System;
using System.Collections.Generic;
using UnityEngine;

internal class AdFrameRunner : MonoBehaviour
{
	private class Pending
	{
		public int frames;
		public Action action;
		public Action cancel;
	}

	private static AdFrameRunner instance;
	private readonly List<Pending> pending = new List<Pending>();

	/// <summary>Runs action after the given number of frames (counted by this runner's Update). If the runner is destroyed first
	/// (UnityHost.Reset destroys every object), cancel runs instead, so the ad drops what it was doing.</summary>
	internal static void After(int frames, Action action, Action cancel)
	{
		if (instance == null) {
			var go = new GameObject("AdsStandInRunner");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<AdFrameRunner>();
		}
		instance.pending.Add(new Pending { frames = frames, action = action, cancel = cancel });
	}

	private void Update()
	{
		var due = new List<Pending>();
		foreach (var p in pending.ToArray()) {
			p.frames--;
			if (p.frames <= 0) {
				pending.Remove(p);
				due.Add(p);
			}
		}
		foreach (var p in due) {
			p.action();
		}
	}

	private void OnDestroy()
	{
		var dropped = pending.ToArray();
		pending.Clear();
		if (instance == this) {
			instance = null;
		}
		foreach (var p in dropped) {
			p.cancel();
		}
	}
}
