/*
 * Loads a Google Mobile Ads banner and interstitial on start and shows the banner. Other code can
 * then hide or show the banner and try to show the interstitial.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class admobreklam : MonoBehaviour
{
    public BannerView bannerView;
    public InterstitialAd interstitial;

    private string bannerUnitId = "YOUR_BANNER_AD_UNIT_ID";
    private string adUnitIdint = "YOUR_INTERSTITIAL_AD_UNIT_ID";
    // Use this for initialization
    void Start()
    {
        RequestBanner();
        RequestInterstitial();
        bannerGoster(true);
    }
    public void RequestBanner()
    {
        // The banner uses the standard banner size anchored bottom-right; bannerGoster relies on
        // this having run first.
        this.bannerView = new BannerView(bannerUnitId, AdSize.Banner, AdPosition.BottomRight);
        AdRequest request = new AdRequest.Builder().Build();
        this.bannerView.LoadAd(request);
    }
    public void RequestInterstitial()
    {
        // The ad being replaced is destroyed first, so its native resources are released.
        if (this.interstitial != null)
        {
            this.interstitial.Destroy();
        }
        this.interstitial = new InterstitialAd(adUnitIdint);
        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);
    }
    

    public void bannerGoster(bool acikmi)
    {
        if (acikmi)
        {
            this.bannerView.Show();
        } else if (!acikmi)
        {
            this.bannerView.Hide();
        }
        
    }

    public void interstitialGoster()
    {
        // When the ad has not finished loading, it is requested again instead of shown, so a later
        // call can display it.
        if (this.interstitial.IsLoaded())
        {
            this.interstitial.Show();
        }
        else if (!this.interstitial.IsLoaded())
        {
            RequestInterstitial();
        }

    }

}
