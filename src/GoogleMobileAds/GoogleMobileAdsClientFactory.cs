using GoogleMobileAds.Android;
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    /// <summary>
    /// Always builds the Android ad clients. Each call returns a new client bound to the given
    /// listener.
    /// </summary>
    class GoogleMobileAdsClientFactory
    {
        /// <summary>
        /// Returns an instance of GoogleMobileAdsBannerClient. 
        /// </summary>
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener) {
            return new AndroidBannerClient(listener);
        }

        /// <summary>
        /// Returns an instance of GoogleMobileAdsInterstitialClient. 
        /// </summary>
        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener) {
            return new AndroidInterstitialClient(listener);
        }
    }
}
