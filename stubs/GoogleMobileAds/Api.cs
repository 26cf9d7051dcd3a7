// Stand-in for the Google Mobile Ads plugin's API classes (GoogleMobileAds.Api): the members that
// GoogleMobileAdsDemoScript calls. Each ad does its work through a client of the plugin's interfaces,
// which here is the ad network's stand-in (AdNetworkClient.cs).
using System;
using System.Collections.Generic;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		/// <summary>
		/// SmartBanner here is an empty object with no size, whereas the plugin's AdSize carries a
		/// width and height.
		/// </summary>
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	// Keeps what its builder was given.
	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public readonly List<string> TestDevices = new List<string>();
		public readonly List<string> Keywords = new List<string>();
		public readonly Dictionary<string, string> Extras = new Dictionary<string, string>();
		public Gender? Gender { get; private set; }
		public DateTime? Birthday { get; private set; }
		public bool? ChildDirectedTreatment { get; private set; }

		public class Builder
		{
			private readonly AdRequest request = new AdRequest();

			public Builder AddTestDevice(string deviceId)
			{
				request.TestDevices.Add(deviceId);
				return this;
			}

			public Builder AddKeyword(string keyword)
			{
				request.Keywords.Add(keyword);
				return this;
			}

			public Builder SetGender(Gender gender)
			{
				request.Gender = gender;
				return this;
			}

			public Builder SetBirthday(DateTime birthday)
			{
				request.Birthday = birthday;
				return this;
			}

			public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
			{
				request.ChildDirectedTreatment = tagForChildDirectedTreatment;
				return this;
			}

			public Builder AddExtra(string key, string value)
			{
				request.Extras[key] = value;
				return this;
			}

			/// <summary>
			/// Build hands back the one request the builder has been filling, so later builder
			/// calls change a request already built; the plugin builds a new AdRequest each time.
			/// </summary>
			public AdRequest Build() { return request; }
		}
	}

	// The ad events, raised when the client reports them.
	public class AdEvents : IAdListener
	{
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public void FireAdLoaded() { Raise(AdLoaded); }

		public void FireAdFailedToLoad(string message)
		{
			if (AdFailedToLoad != null) AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = message });
		}

		public void FireAdOpened() { Raise(AdOpened); }
		public void FireAdClosing() { Raise(AdClosing); }
		public void FireAdClosed() { Raise(AdClosed); }
		public void FireAdLeftApplication() { Raise(AdLeftApplication); }

		private void Raise(EventHandler<EventArgs> handler)
		{
			if (handler != null) handler(this, EventArgs.Empty);
		}
	}

	public class BannerView : AdEvents
	{
		private readonly IGoogleMobileAdsBannerClient client;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client = GoogleMobileAdsClientFactory.BuildBannerClient(this);
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request) { client.LoadAd(request); }
		public void Show() { client.ShowBannerView(); }
		public void Hide() { client.HideBannerView(); }
		public void Destroy() { client.DestroyBannerView(); }
	}

	public class InterstitialAd : AdEvents
	{
		private readonly IGoogleMobileAdsInterstitialClient client;

		public InterstitialAd(string adUnitId)
		{
			client = GoogleMobileAdsClientFactory.BuildInterstitialClient(this);
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request) { client.LoadAd(request); }
		public bool IsLoaded() { return client.IsLoaded(); }
		public void Show() { client.ShowInterstitial(); }
		public void Destroy() { client.DestroyInterstitial(); }
	}
}
