namespace GoogleMobileAds.Common {
  /// <summary>
  /// Internal, so only code in this assembly can raise these ad lifecycle callbacks.
  /// </summary>
  internal interface IAdListener {
    // Common events

    /// <summary>
    /// Called when an ad is done successfully loading.
    /// </summary>
    void FireAdLoaded();

    /// <summary>
    /// Called when an ad request has filed.
    /// </summary>
    /// <param name='message'>A message indicating what went wrong.</param>
    void FireAdFailedToLoad(string message);

    /// <summary>
    /// Called when an ad is shown.
    /// </summary>
    void FireAdOpened();

    /// <summary>
    /// Called when an ad is closing.
    /// </summary>
    void FireAdClosing();

    /// <summary>
    /// Called when an ad is closed.
    /// </summary>
    void FireAdClosed();

    /// <summary>
    /// Called when the user is about to return to the application after
    /// clicking on an ad.
    /// </summary>
    void FireAdLeftApplication();
  }
}
