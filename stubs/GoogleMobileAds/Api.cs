// Stand-in for the Google Mobile Ads plug-in's request types (not the plug-in): the project's ad interfaces
// only name them.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
