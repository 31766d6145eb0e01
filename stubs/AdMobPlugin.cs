// Stand-in for the AdMob ad plug-in (an ad service, not rebuilt): no network; each call says
// through Debug.Log what it was asked.
using UnityEngine;

public static class AdMobPlugin
{
	public enum AdSize { Banner }

	public static void CreateBannerView(string adUnitId, AdSize adSize, bool positionAtTop)
	{
		Debug.Log("AdMob: create banner " + adUnitId + " " + adSize + (positionAtTop ? " top" : " bottom"));
	}

	public static void RequestBannerAd(bool isTesting) { Debug.Log("AdMob: request banner ad" + (isTesting ? " (test)" : "")); }
	public static void ShowBannerView() { Debug.Log("AdMob: show banner"); }
	public static void HideBannerView() { Debug.Log("AdMob: hide banner"); }
}
