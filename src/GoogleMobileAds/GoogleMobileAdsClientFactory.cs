/*
 * Supplies banner and interstitial ad clients, each built with the given listener. Both methods
 * return the Android implementations, whatever platform is running.
 */
using GoogleMobileAds.Android;
using GoogleMobileAds.Common;
using UnityEngine;
using AOT;

namespace GoogleMobileAds
{
	class GoogleMobileAdsClientFactory
	{

		public GoogleMobileAdsClientFactory()
		{
		}

		internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
		{
			return new AndroidBannerClient(listener);
		}

		internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener)
		{
			return new AndroidInterstitialClient(listener);
		}
	}
}
