using UnityEngine;

// Starts the game as its first scene does: a fresh host, then GlobalSetup on a GameObject.
public static class Game
{
	public static void Boot()
	{
		UnityHost.Reset();
		new GameObject("GlobalSetup").AddComponent<GlobalSetup>();
	}
}
