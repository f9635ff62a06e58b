// Stand-in for the Google Mobile Ads plugin's AdRequest: no ad network here, and nothing calls its members.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
