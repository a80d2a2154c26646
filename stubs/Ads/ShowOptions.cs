// Stand-in for UnityEngine.Advertisements.ShowOptions (Unity Ads 2.x/3.x): options of Advertisement.Show, here the callback told how the ad ended.
using System;

namespace UnityEngine.Advertisements
{
	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}
}
