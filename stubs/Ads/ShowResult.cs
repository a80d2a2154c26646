// Stand-in for UnityEngine.Advertisements.ShowResult (Unity Ads 2.x/3.x): how a shown ad ended.
namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}
}
