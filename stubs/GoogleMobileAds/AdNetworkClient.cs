// Stand-in for the ad network that the Google Mobile Ads plugin talks to: it serves a blank test ad at
// once, draws nothing, and prints one line for each call. The factory hands it to the ads.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds
{
	internal static class GoogleMobileAdsClientFactory
	{
		internal static IGoogleMobileAdsBannerClient BuildBannerClient(IAdListener listener)
		{
			return new AdNetworkClient(listener);
		}

		internal static IGoogleMobileAdsInterstitialClient BuildInterstitialClient(IAdListener listener)
		{
			return new AdNetworkClient(listener);
		}
	}

	internal class AdNetworkClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		private readonly IAdListener listener;
		private string ad;
		private bool loaded;

		public AdNetworkClient(IAdListener listener) { this.listener = listener; }

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			ad = "banner " + position;
			Print("created for " + adUnitId);
		}

		public void CreateInterstitialAd(string adUnitId)
		{
			ad = "interstitial";
			Print("created for " + adUnitId);
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Print("loaded (a blank test ad)");
			listener.FireAdLoaded();
		}

		public bool IsLoaded() { return loaded; }
		public void ShowBannerView() { Print("shown"); }
		public void HideBannerView() { Print("hidden"); }
		public void DestroyBannerView() { Destroy(); }
		public void DestroyInterstitial() { Destroy(); }

		// The player dismisses it at once.
		public void ShowInterstitial()
		{
			loaded = false;
			Print("shown");
			listener.FireAdOpened();
			listener.FireAdClosed();
		}

		private void Destroy()
		{
			loaded = false;
			Print("destroyed");
		}

		private void Print(string what) { Debug.Log("ads: " + ad + " " + what); }
	}
}
