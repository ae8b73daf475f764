/*
 * Creates a banner client and an interstitial client in Awake, passing itself as their listener,
 * and forwards show and hide requests to them; those calls depend on Awake having already run.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Common;

public class GoogleMobileAdsScript : MonoBehaviour, IAdListener {
	IGoogleMobileAdsBannerClient bannerClient;
	IGoogleMobileAdsInterstitialClient interstitialClient;

	void Awake () {
		bannerClient = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient (this);
		interstitialClient = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient (this);
	}

	public void ShowBanner () {
		bannerClient.ShowBannerView ();
	}

	public void HideBanner () {
		bannerClient.HideBannerView ();
	}

	public void ShowInterstitial () {
		interstitialClient.ShowInterstitial ();
	}
}
