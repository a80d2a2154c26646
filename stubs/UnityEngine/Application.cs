// Stand-in for UnityEngine.Application (Unity engine): the running player; platform comes from UnityHost.platform, OpenURL is printed and recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Application
	{
		// Host-side record of every address OpenURL was given (not Unity API).
		public static readonly List<string> openedURLs = new List<string>();

		public static string lastOpenedURL => openedURLs.Count == 0 ? null : openedURLs[openedURLs.Count - 1];

		public static bool isEditor => false;

		public static bool isPlaying => true;

		[Obsolete("Application.isWebPlayer was removed from UnityEngine in 2018.2 (compile error there)")]
		public static bool isWebPlayer => false;

		public static RuntimePlatform platform => UnityHost.platform;

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
			openedURLs.Add(url);
		}
	}
}
