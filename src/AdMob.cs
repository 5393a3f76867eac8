/*
 * Sets up one interstitial client in Awake and publishes it through the static Instance. Showing
 * displays an ad only if one is loaded, and then always requests the next one.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

public class AdMob : MonoBehaviour
{
	public static AdMob Instance;
	public string interstitialId;
	private IGoogleMobileAdsInterstitialClient interstitial;

	void Awake()
	{
		Instance = this;
		interstitial = new InterstitialClient();
		interstitial.CreateInterstitialAd(interstitialId);
		interstitial.LoadAd(new AdRequest());
	}
	public void ShowInterstitialBanner()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.ShowInterstitial();
		}
		// The next ad is loaded, ready for the next call.
		interstitial.LoadAd(new AdRequest());
	}
}
