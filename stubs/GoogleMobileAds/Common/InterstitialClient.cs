// Stand-in for the ad network's interstitial client, not the network: a request loads a plain ad,
// and showing it prints the ad unit id and uses it up. It offers no In-App Purchase.
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
  internal class InterstitialClient : IGoogleMobileAdsInterstitialClient {
    private string adUnitId;
    private bool loaded;

    public void CreateInterstitialAd(string adUnitId) {
      this.adUnitId = adUnitId;
    }

    public void LoadAd(AdRequest request) {
      loaded = true;
    }

    public bool IsLoaded() {
      return loaded;
    }

    public void ShowInterstitial() {
      System.Console.WriteLine("Interstitial " + adUnitId);
      loaded = false;
    }

    public void DestroyInterstitial() {
      loaded = false;
    }

    public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey) {
    }
  }
}
