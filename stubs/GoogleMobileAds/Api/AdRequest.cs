// Stand-in for the ad network's AdRequest: the clients take one, no member of it is called.
namespace GoogleMobileAds.Api {
  public class AdRequest {
  }
}
