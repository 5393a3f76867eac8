namespace GoogleMobileAds.Api {
  /// <summary>
  /// Represents the result after an In-App Purchase using Google Mobile Ads.
  /// </summary>
  public interface IInAppPurchaseResult {
    /// <summary>
    /// Invoke this method to finish the In-App Purchase.
    /// </summary>
    void FinishPurchase();

    /// <summary>
    /// Gets the product id.
    /// </summary>
    /// <value>The product id.</value>
    string ProductId {
        // Only a getter is declared; the implementer supplies the id.
        get;
    }
  }
}
