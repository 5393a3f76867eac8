namespace GoogleMobileAds.Api {
  /// <summary>
  /// Represents a handler for In-App Purchase ads events. 
  /// </summary>
  public interface IInAppPurchaseHandler {
    /// <summary>
    /// It is called if the ad had an associated In-App Purchase and finished.
    /// </summary>
    /// <param name='result'>Result of the In-App Purchase.</param>
    void OnInAppPurchaseFinished(IInAppPurchaseResult result);

    /// <summary>
    /// This method is executed by the library before presenting a purchase for
    /// an item in your application. This lets your own app determine whether
    /// the In-App Purchase is valid.
    /// 
    /// The recommended way is to implement your own server to verify the
    /// receipt data as well as implementing a secured communication between your
    /// server and your app client.
    /// 
    /// On iOS, you'll need to find a way to send the receipt string from the
    /// client application to the server and to decode the returned data. Then on
    /// Android, the client code is very similar from the server implementation as
    /// you can use the Google Play Billing Library ported as a jar in the
    /// library.
    /// </summary>
    /// <returns><c>true</c>, if the purchase is valid and therefore Google Mobile
    /// Ads will continue presenting the purchase to the user, <c>false</c>
    /// otherwise.</returns>
    /// <param name="sku">Sku the product to test the validity .</param>
    bool IsValidPurchase(string sku);

    /// <summary>
    /// The android public key.
    /// 
    /// This is supplied to help developers verify purchases locally, we
    /// recommend you use a server-based implementation.
    /// </summary>
    string AndroidPublicKey {
        // Only a getter is declared, so callers cannot set the key through this interface.
        get;
    }
  }
}
