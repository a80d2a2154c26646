// Stand-in for GoogleMobileAds.Api.AdRequest (Google Mobile Ads Unity plugin <= 6): an ad request made by AdRequest.Builder. Its keywords
// target the ads on Google's server; with no server here, the builder takes them and the request carries nothing.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		private AdRequest()
		{
		}

		public class Builder
		{
			public Builder AddKeyword(string keyword)
			{
				return this;
			}

			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
