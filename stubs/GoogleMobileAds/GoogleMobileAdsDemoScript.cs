// Stand-in for the Google Mobile Ads plug-in's script (not the plug-in): no ad is asked for or shown.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void RequestInterstitial()
	{
		Debug.Log("interstitial asked for (no ad shown)");
	}
}
