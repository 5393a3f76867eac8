// Stand-in for the ad network's AdSize: named by the banner client, no member of it is called.
namespace GoogleMobileAds.Api {
  public class AdSize {
  }
}
