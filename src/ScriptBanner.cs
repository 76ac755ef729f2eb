/*
 * Creates a bottom banner ad once and keeps it in a static field, so later scenes only show the
 * existing banner again.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class ScriptBanner : MonoBehaviour {
    /// <summary>
    /// The difficulty menu hides this banner when it starts.
    /// </summary>
    public static BannerView bannerView = null;
	void Start () {
	    if(bannerView==null)
        {
            RequestBanner();
        }

        else
        {
            bannerView.Show();
        }

	}
    private void RequestBanner()
	{
			string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
			bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}
}
