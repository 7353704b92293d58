// Stand-in for the Google Mobile Ads plug-in: an ad request, named by the ad client interfaces.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}
}
