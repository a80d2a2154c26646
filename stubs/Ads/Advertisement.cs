// Stand-in for UnityEngine.Advertisements.Advertisement (Unity Ads 2.x/3.x, no network): Initialize makes an ad load by the next frame; Show plays it over frames and ends Finished.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		private static readonly AdSlot ad = new AdSlot();
		private static readonly List<string> played = new List<string>();

		public static bool isInitialized { get; private set; }

		public static bool isShowing {
			get { return ad.showing; }
		}

		/// <summary>Host view: the game id given to Initialize.</summary>
		public static string gameId { get; private set; }

		/// <summary>Host view: the placement ids of the ads that played to the end, in order.</summary>
		public static IList<string> playedPlacements {
			get { return played.AsReadOnly(); }
		}

		public static void Initialize(string gameId, bool testMode)
		{
			if (isInitialized) {
				return;
			}
			Advertisement.gameId = gameId;
			isInitialized = true;
			ad.Load();
		}

		/// <summary>True once initialised and an ad has loaded, while none is playing. Like the SDK, it keeps an ad loading in the background.</summary>
		public static bool IsReady()
		{
			if (isInitialized) {
				ad.Load();
			}
			return isInitialized && ad.loaded;
		}

		/// <summary>Plays the loaded ad over frames, then calls resultCallback(Finished);
		/// with no ad ready it calls resultCallback(Failed) at once.</summary>
		public static void Show(string placementId, ShowOptions showOptions)
		{
			var callback = showOptions == null ? null : showOptions.resultCallback;
			if (!IsReady()) {
				Debug.LogWarning("Unity Ads: no ad ready for placement " + placementId);
				if (callback != null) {
					callback(ShowResult.Failed);
				}
				return;
			}
			ad.Play(() => {
				played.Add(placementId);
				ad.Load();
				if (callback != null) {
					callback(ShowResult.Finished);
				}
			});
		}
	}
}
