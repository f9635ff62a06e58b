namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // Used for creating and managing interstitial ads.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Create an interstitial ad with adUnitId param
        void CreateInterstitialAd(string adUnitId);

        // Load an ad for the interstitial
        void LoadAd(AdRequest request);

        // Check if content is loaded and ready for the interstitial
        bool IsLoaded();

        // Show the interstitial ad when loaded
        void ShowInterstitial();

        // Destroy the interstitial ad resources
        void DestroyInterstitial();
    }
}
