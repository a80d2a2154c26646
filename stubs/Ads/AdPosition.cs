// Stand-in for GoogleMobileAds.Api.AdPosition (Google Mobile Ads Unity plugin <= 6): where a banner sits on the screen.
namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top
	}
}
