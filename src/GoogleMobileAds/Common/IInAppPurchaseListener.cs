using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
  /// <summary>
  /// Listener called after an In-App Purchase finished.
  /// </summary>
  internal interface IInAppPurchaseListener {
    /// <summary>
    /// Fires when an In-App Purchase is finished.
    /// </summary>
    /// <param name='result'>Result of the In-App Purchase.</param>
    void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

    /// <summary>
    /// Fires when Google Mobile Ads should determine purchase validity during
    /// an In-App Purchase.
    /// </summary>
    /// <param name="sku">Sku the product to test the validity .</param>
    bool FireIsValidPurchase(string sku);
  }
}
