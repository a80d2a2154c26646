// Stand-in for ChartboostSDK.Chartboost (Chartboost Unity SDK, no network): CreateWithAppId puts the one Chartboost component on a GameObject "Chartboost" and keeps the app signature.
using UnityEngine;

namespace ChartboostSDK
{
	public class Chartboost : MonoBehaviour
	{
		private static Chartboost instance;

		/// <summary>Host view: the app signature given to CreateWithAppId.</summary>
		public string appSignature { get; private set; }

		public static Chartboost CreateWithAppId(string appId, string appSignature)
		{
			if (instance == null) {
				var go = new GameObject("Chartboost");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<Chartboost>();
			}
			instance.appSignature = appSignature;
			return instance;
		}
	}
}
