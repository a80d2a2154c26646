// Stand-in for ChartboostSDK.Chartboost (Chartboost Unity SDK, no network): CreateWithAppId puts the one Chartboost component on a GameObject "Chartboost" and keeps the ids.
using UnityEngine;

namespace ChartboostSDK
{
	public class Chartboost : MonoBehaviour
	{
		private static Chartboost instance;

		/// <summary>Host view: the ids given to CreateWithAppId.</summary>
		public string appId { get; private set; }
		public string appSignature { get; private set; }

		public static Chartboost CreateWithAppId(string appId, string appSignature)
		{
			if (instance == null) {
				var go = new GameObject("Chartboost");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<Chartboost>();
			}
			instance.appId = appId;
			instance.appSignature = appSignature;
			return instance;
		}
	}
}
