/*
 * Creates, requests and shows a banner ad at startup, recording this in GameController.ShowAds.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		AdMobPlugin.CreateBannerView("YOUR_ADMOB_AD_UNIT_ID", AdMobPlugin.AdSize.Banner, false);
		AdMobPlugin.RequestBannerAd(false);
		AdMobPlugin.ShowBannerView();
		GameController.ShowAds = true;
	}
}
