using UnityEngine;

// The first scene, as Unity would load it: a fresh host with the game's start on a GameObject.
public static class Game
{
	public static void Boot()
	{
		UnityHost.Reset();
		new GameObject("GlobalSetup").AddComponent<GlobalSetup>();
	}
}
