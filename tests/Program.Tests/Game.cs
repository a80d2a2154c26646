using UnityEngine;

public static class Game
{
	public static void Boot()
	{
		UnityHost.Reset();
		new GameObject("GlobalSetup").AddComponent<GlobalSetup>();
	}
}
