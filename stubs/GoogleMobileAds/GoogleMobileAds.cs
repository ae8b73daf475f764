// Stand-in for the Google Mobile Ads SDK's client interfaces and its Android clients: no ad network
// here, each request prints one line.
using UnityEngine;

namespace GoogleMobileAds.Common
{
	public interface IAdListener
	{
	}

	public interface IGoogleMobileAdsBannerClient
	{
		void ShowBannerView ();
		void HideBannerView ();
	}

	public interface IGoogleMobileAdsInterstitialClient
	{
		void ShowInterstitial ();
	}
}

namespace GoogleMobileAds.Android
{
	using GoogleMobileAds.Common;

	public class AndroidBannerClient : IGoogleMobileAdsBannerClient
	{
		public AndroidBannerClient (IAdListener listener)
		{
		}

		public void ShowBannerView () => Debug.Log ("ad: banner shown");
		public void HideBannerView () => Debug.Log ("ad: banner hidden");
	}

	public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		public AndroidInterstitialClient (IAdListener listener)
		{
		}

		public void ShowInterstitial () => Debug.Log ("ad: interstitial shown");
	}
}
