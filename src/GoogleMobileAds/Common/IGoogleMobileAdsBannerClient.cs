using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
  using UnityEngine;

  /// <summary>
  /// This is the base class of the mobile ad client classes. It provides
  /// signed requests to communicate with the ad server, parses the response, and
  /// provides APIs to show the results.
  /// </summary>
  internal interface IGoogleMobileAdsBannerClient {
    /// <summary>
    /// Creates a native bridge object for the banner ad client and fire an
    /// ad bannerload request. This method must be invoked before any of the
    /// subsequent methods can be called.
    /// </summary>
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    /// <summary>
    /// Asks the client to fire an ad request.
    /// </summary>
    /// <param name='request'>
    /// The bridge object for the ad request.
    /// </param>
    void LoadAd(AdRequest request);

    /// <summary>
    /// Shows the <code>BannerView</code> on the screen.
    /// </summary>
    void ShowBannerView();

    /// <summary>
    /// Hides the <code>BannerView</code> from the screen.
    /// </summary>
    void HideBannerView();
  
    /// <summary>
    /// Destroys the <code>BannerView</code> object and cleans up its resources.
    /// </summary>
    void DestroyBannerView();
  }
}
