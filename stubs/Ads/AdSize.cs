// Stand-in for GoogleMobileAds.Api.AdSize (Google Mobile Ads Unity plugin <= 6): a banner size; only the smart banner (full screen width) is used.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();

		private AdSize()
		{
		}
	}
}
