// The example does Unity's part only: it makes the first scene's object with the game's start (GlobalSetup),
// runs frames and prints what the game shows.
using System;
using UnityEngine;

public static class Example
{
	public static int Main(string[] args)
	{
		UnityHost.Reset();
		var scene = new GameObject("GlobalSetup");
		scene.AddComponent<GlobalSetup>();
		UnityHost.RunFrames(10);

		Console.WriteLine("Started: " + The.config.bundleID + " for partner " + The.partnerSetup.partner);
		Console.WriteLine("Scene: " + The.scenesLogic.currentScene);
		return 0;
	}
}
