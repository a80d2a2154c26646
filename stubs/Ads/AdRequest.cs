// Stand-in for GoogleMobileAds.Api.AdRequest (Google Mobile Ads Unity plugin <= 6): an ad request made by AdRequest.Builder, holding its keywords.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		private readonly List<string> keywords;

		private AdRequest(List<string> keywords)
		{
			this.keywords = keywords;
		}

		/// <summary>The keywords the builder added, in order.</summary>
		public IList<string> Keywords {
			get { return keywords.AsReadOnly(); }
		}

		public class Builder
		{
			private readonly List<string> keywords = new List<string>();

			public Builder()
			{
			}

			public Builder AddKeyword(string keyword)
			{
				if (!keywords.Contains(keyword)) {
					keywords.Add(keyword);
				}
				return this;
			}

			public AdRequest Build()
			{
				return new AdRequest(new List<string>(keywords));
			}
		}
	}
}
