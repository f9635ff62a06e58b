namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // Used for creating and managing a banner ad.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Create a banner view with adUnitId, ad size, and ad positiong params
        //
        // Note: AdSize is a custom typed object that supports a Clone() and has implicit
        // conversions to the various AdSize types supported by the Google Mobile Ads SDK.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // LoadAd a specified AdRequest
        void LoadAd(AdRequest request);

        // Show the created banner ad
        void ShowBannerView();

        // Hide the created banner ad
        void HideBannerView();

        // Destroy the created banner ad
        void DestroyBannerView();
    }
}
