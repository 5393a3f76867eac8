namespace GoogleMobileAds.Api {
  /// <summary>
  /// A listing of the Gender enums.
  /// </summary>
  public enum Gender {
    /// <summary>
    /// Unknown gender.
    /// </summary>
    Unknown,
    /// <summary>
    /// Male gender.
    /// </summary>
    Male,
    /// <summary>
    /// Female gender.
    /// </summary>
    Female
  }
}
