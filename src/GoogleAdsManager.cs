using UnityEngine;
using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class GoogleAdsManager : MonoBehaviour {

	static GoogleAdsManager googleAdsMangerInstance;

	BannerView bannerView;
	InterstitialAd interstitial;

	// Use this for initialization
	void Awake () {
		googleAdsMangerInstance = this;
	}
	void Start () {

		RequestBanner (false);
		RequestInterstitial ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Shows the banner view.
	/// </summary>
	public void ShowBannerView ()
	{		
		if (IsEnableAdvertisement && bannerView != null) {
			
			bannerView.Show ();

		}

	}

	/// <summary>
	/// Hides the banner view.
	/// </summary>
	public void  HideBannerView ()
	{
		if (bannerView != null) {
			bannerView.Hide ();
		}
		
	}
	public void DestroyBanner() {
		bannerView.Destroy();
	}



	/// <summary>
	/// Requests the banner.
	/// </summary>
	/// <param name="isTop">If set to <c>true</c> is top.</param>
	public void RequestBanner (bool isTop) {

		if (IsEnableAdvertisement) {
			#if UNITY_EDITOR
			string adUnitId = "unused";
			#elif UNITY_ANDROID
			
			 string adUnitId =  "YOUR_ANDROID_BANNER_AD_UNIT_ID";

			#elif UNITY_IPHONE
			string adUnitId = "ca-app-pub-3940256099942544/2934735716";
			#else
			string adUnitId = "unexpected_platform";
			#endif
			
			
			// Create a smart banner at the top or bottom of the screen.
			if (isTop) {
				bannerView = new BannerView (adUnitId, AdSize.SmartBanner, AdPosition.Top);
			} else {
				bannerView = new BannerView (adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
			}
			// Register for ad events.
			bannerView.AdLoaded += HandleAdLoaded;
			bannerView.AdFailedToLoad += HandleAdFailedToLoad;
			bannerView.AdOpened += HandleAdOpened;
			bannerView.AdClosing += HandleAdClosing;
			bannerView.AdClosed += HandleAdClosed;
			bannerView.AdLeftApplication += HandleAdLeftApplication;
			
			// Load a banner ad.
			bannerView.LoadAd(createAdRequest());
			
			// Show the banner
			bannerView.Show();

		}
	}

	/// <summary>
	/// Requests the interstitial.
	/// </summary>
	public void RequestInterstitial ()
	{
		if (IsEnableAdvertisement) {
			
			#if UNITY_EDITOR
			string adUnitId = "unused";
			#elif UNITY_ANDROID
			
			string adUnitId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
			
			#elif UNITY_IPHONE
			string adUnitId = "ca-app-pub-3940256099942544/4411468910";
			#else
			string adUnitId = "unexpected_platform";
			#endif
			
			// Create an interstitial.
			interstitial = new InterstitialAd(adUnitId);

			// Register for ad events.
			interstitial.AdLoaded += HandleInterstitialLoaded;
			interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
			interstitial.AdOpened += HandleInterstitialOpened;
			interstitial.AdClosing += HandleInterstitialClosing;
			interstitial.AdClosed += HandleInterstitialClosed;
			interstitial.AdLeftApplication += HandleInterstitialLeftApplication;

			// Load an interstitial ad.
			interstitial.LoadAd(createAdRequest());
			
		}
	}

	/// <summary>
	/// Creates the ad request.
	/// </summary>
	/// <returns>The ad request.</returns>
	private AdRequest createAdRequest ()
	{
		return new AdRequest.Builder ().Build ();
    }
	
	/// <summary>
	/// Shows the interstitial.
	/// </summary>
	public void ShowInterstitial ()
	{		
		if (IsEnableAdvertisement) {

			if (interstitial.IsLoaded())
			{
				interstitial.Show();
			}
			else
			{
				print("Interstitial is not ready yet.");
			}
		}


	}

	/// <summary>
	/// Gets the google ads manger instance.
	/// </summary>
	/// <value>The get google ads manger instance.</value>
	public static GoogleAdsManager GetGoogleAdsMangerInstance {
		get{

			return googleAdsMangerInstance; 
		}

	}

	/// <summary>
	/// Gets or sets a value indicating whether this instance is enable advertisement.
	/// </summary>
	/// <value><c>true</c> if this instance is enable advertisement; otherwise, <c>false</c>.</value>
	public bool IsEnableAdvertisement {
		get{
			if (!PlayerPrefs.HasKey ("noAds")) {				
				PlayerPrefs.SetInt ("noAds", 1);
			}
			if (PlayerPrefs.GetInt ("noAds") == 1) {
				return true;
			}
			return false;
		}

		set{
			if (value == true) {				
				PlayerPrefs.SetInt ("noAds", 1);

			} else {
				PlayerPrefs.SetInt ("noAds", 0);
				if (bannerView != null) {
					bannerView.Hide ();
				}
			}
		}
	}

	public void HandleAdLoaded(object sender, EventArgs args) {
		print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args) {
		print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args) {
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, EventArgs args) {
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args) {
		print("HandleAdLeftApplication event received");
	}


	//interstitial event handlers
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
	}

	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		interstitial.Destroy ();
		RequestInterstitial ();
	}

	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
}
