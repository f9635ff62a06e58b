// Stand-in for the Google Mobile Ads plugin's Android banner client: no ad network here, so it answers
// its listener as a blank placeholder ad would.
namespace GoogleMobileAds.Android
{
    using GoogleMobileAds.Api;
    using GoogleMobileAds.Common;

    internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
    {
        private IAdListener listener;

        public AndroidBannerClient(IAdListener listener)
        {
            this.listener = listener;
        }

        // Create, show, hide and destroy have nothing to draw here.
        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
            listener.FireAdLoaded();
        }

        public void ShowBannerView()
        {
        }

        public void HideBannerView()
        {
        }

        public void DestroyBannerView()
        {
        }
    }
}
