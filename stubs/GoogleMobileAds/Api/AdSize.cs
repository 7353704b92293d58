// Stand-in for the Google Mobile Ads plug-in: a banner size, named by IGoogleMobileAdsBannerClient.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}
}
