namespace GoogleMobileAds.Api {
  /// <summary>
  /// Coordinates of different positions where the AdView may appear in your
  /// application.
  /// </summary>
  public enum AdPosition {
    /// <summary>
    /// Top of screen, centered horizontally.
    /// </summary>
    Top,
    /// <summary>
    /// Bottom of screen, centered horizontally.
    /// </summary>
    Bottom,
    /// <summary>
    /// Top left of screen.
    /// </summary>
    TopLeft,
    /// <summary>
    /// Top right of the screen.
    /// </summary>
    TopRight,
    /// <summary>
    /// Bottom left of screen.
    /// </summary>
    BottomLeft,
    /// <summary>
    /// Bottom right of the screen.
    /// </summary>
    BottomRight
  };
}
