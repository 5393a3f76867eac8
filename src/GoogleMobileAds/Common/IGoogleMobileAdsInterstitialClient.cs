using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {

  /// <summary>
  /// IsLoaded tells whether ShowInterstitial has an ad ready. DestroyInterstitial releases the
  /// resources made by CreateInterstitialAd.
  /// </summary>
  internal interface IGoogleMobileAdsInterstitialClient {
    /// <summary>
    /// Creates a native bridge object for the ad interstitial client.
    /// </summary>
    void CreateInterstitialAd(string adUnitId);

    /// <summary>
    /// Asks the client to fire an ad request.
    /// </summary>
    /// <param name='request'>
    /// The bridge object for the ad request.
    /// </param>
    void LoadAd(AdRequest request);

    /// <summary>
    /// returns true if an interstitial is ready to be shown.
    /// </summary>
    bool IsLoaded();

    /// <summary>
    /// Shows the <code>Interstitial</code> overlay.
    /// </summary>
    void ShowInterstitial();

    /// <summary>
    /// Destroys the <code>Interstitial</code> ad resources.
    /// </summary>
    void DestroyInterstitial();
		
    /// <summary>
    /// Enable/Disable a In-App Purchase within an Ad.
    /// </summary>
    void SetInAppPurchaseParams(IInAppPurchaseListener listener,
                                       string androidPublicKey);  
  }
}
