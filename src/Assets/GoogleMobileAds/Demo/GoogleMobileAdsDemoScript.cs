using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public static GoogleMobileAdsDemoScript Instance
	{
		get
		{
			return instance;
		}
	}
	private static GoogleMobileAdsDemoScript instance = null;


	void Start(){
		RequestBanner ();
		RequestInterstitial ();
		RequestInterstitialVideo ();
	}

	void Awake()
	{
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad(this.gameObject);
	}
	public void RateUsLink()
	{

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.heavyexcavatorcranesimulator.heavyexcavatorcranesimulator");
	}
	public void MoreGamesLink()
	{

		Application.OpenURL("https://play.google.com/store/apps/developer?id=Zenrofen+Studios");
	}
	public void showB(){
		bannerView.Show ();
	}
	public void showBT(){
		RequestBannertop ();
		bannerViewTop.Show ();
	}
	public void HideBT(){
		bannerViewTop.Hide ();
	}


	public void HideBannerAds ()
	{
		bannerView.Hide ();
	}
	public void showI(){
		ShowInterstitial ();
	}
	public void showIV(){
		ShowInterstitialVideo ();
	}

	IEnumerator DisplayInterstitial()
	{
		
		yield return new WaitForSeconds (2.0f);



	}
	IEnumerator DisplayInterstitialVideo()
	{

		yield return new WaitForSeconds (2.0f);



	}
	private BannerView bannerView;
	private  BannerView bannerViewTop;
	private InterstitialAd interstitial;
	private  InterstitialAd interstitialVideo;

	private void RequestInterstitialVideo(){
		#if UNITY_EDITOR
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_UNIT";
		#elif UNITY_ANDROID
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_UNIT";
		#elif UNITY_IPHONE
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_UNIT";
		#else
		string adUnitId = "unexpected_platform";
		#endif
		this.interstitialVideo = new InterstitialAd(adUnitId);
		// Called when an ad request has successfully loaded.
		this.interstitialVideo.AdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		this.interstitialVideo.AdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is shown.
		this.interstitialVideo.AdOpened += HandleInterstitialOpened;
		this.interstitialVideo.AdClosing += HandleInterstitialClosing;
		// Called when the ad is closed.
		this.interstitialVideo.AdClosed += HandleInterstitialClosed;
		// Called when the ad click caused the user to leave the application.
		this.interstitialVideo.AdLeftApplication += HandleInterstitialLeftApplication;
		this.interstitialVideo.LoadAd(this.createAdRequest());
	}
	private void RequestBanner()
	{
		#if UNITY_EDITOR
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_UNIT";
		#elif UNITY_ANDROID
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_UNIT";
		#elif UNITY_IPHONE
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_UNIT";
		#else
		string adUnitId = "unexpected_platform";
		#endif

		// Create a smart banner at the bottom of the screen.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		// Register for ad events.
		this.bannerView.AdLoaded += HandleAdLoaded;
		this.bannerView.AdFailedToLoad += this.HandleAdFailedToLoad;
		this.bannerView.AdOpened += this.HandleAdOpened;
		this.bannerView.AdClosing += this.HandleAdClosing;
		this.bannerView.AdClosed += this.HandleAdClosed;
		this.bannerView.AdLeftApplication += this.HandleAdLeftApplication;

		bannerView.LoadAd (createAdRequest ());
	}
	private void RequestBannertop()
	{
		#if UNITY_EDITOR
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_UNIT";
		#elif UNITY_ANDROID
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_UNIT";
		#elif UNITY_IPHONE
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_UNIT";
		#else
		string adUnitId = "unexpected_platform";
		#endif

		if (bannerViewTop != null) {
			bannerViewTop.Destroy ();
		}
		// Create a smart banner at the top of the screen.
		bannerViewTop = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
		// Register for ad events.
		this.bannerViewTop.AdLoaded += HandleAdLoaded;
		this.bannerViewTop.AdFailedToLoad += this.HandleAdFailedToLoad;
		this.bannerViewTop.AdOpened += this.HandleAdOpened;
		this.bannerViewTop.AdClosing += this.HandleAdClosing;
		this.bannerViewTop.AdClosed += this.HandleAdClosed;
		this.bannerViewTop.AdLeftApplication += this.HandleAdLeftApplication;

		bannerViewTop.LoadAd (createAdRequest ());
	}

	private void RequestInterstitial()
	{
		#if UNITY_EDITOR
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_UNIT";
		#elif UNITY_ANDROID
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_UNIT";
		#elif UNITY_IPHONE
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_UNIT";
		#else
		string adUnitId = "unexpected_platform";
		#endif

		// Initialize an InterstitialAd.
		this.interstitial = new InterstitialAd(adUnitId);
		// Called when an ad request has successfully loaded.
		this.interstitial.AdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		this.interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is shown.
		this.interstitial.AdOpened += HandleInterstitialOpened;
		this.interstitial.AdClosing += HandleInterstitialClosing;
		// Called when the ad is closed.
		this.interstitial.AdClosed += HandleInterstitialClosed;
		// Called when the ad click caused the user to leave the application.
		this.interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		// Load the interstitial with the request.
		this.interstitial.LoadAd(this.createAdRequest());
	}

	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
			.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
			.AddKeyword("game")
			.SetGender(Gender.Male)
			.SetBirthday(new DateTime(1985, 1, 1))
			.TagForChildDirectedTreatment(false)
			.AddExtra("color_bg", "9B30FF")
			.Build();
	}

	private void ShowInterstitial()
	{
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		} else {
			print ("Interstitial is not ready yet.");
		}
	}
	private void ShowInterstitialVideo()
	{
		if (interstitialVideo.IsLoaded()) {
			interstitialVideo.Show();
		} else {
			print ("Interstitial is not ready yet.");
		}
	}
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}

	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}

	void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received");
	}



	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}

	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}

	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}

	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}

	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
		this.interstitial.Destroy();
		this.interstitialVideo.Destroy();
		this.RequestInterstitial ();
		this.RequestInterstitialVideo ();
	}

	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
		this.interstitial.Destroy();
		this.interstitialVideo.Destroy();
		this.RequestInterstitial ();
		this.RequestInterstitialVideo ();
	}

	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
		this.interstitial.Destroy();
		this.interstitialVideo.Destroy();
		this.RequestInterstitial ();
		this.RequestInterstitialVideo ();
	}
}
