// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no network, nothing is shown.
// LoadAd marks a blank ad loaded; Show and Hide record the state that the host prints.
namespace GoogleMobileAds.Api
{
    public enum AdPosition { BottomRight }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        public BannerView(string reklamBirimi, AdSize boyut, AdPosition yer) { }
        // stand-in only: the host's part
        public bool Gorunur { get; private set; }
        public void LoadAd(AdRequest istek) { }
        public void Show() { Gorunur = true; }
        public void Hide() { Gorunur = false; }
    }

    public class InterstitialAd
    {
        bool yuklendi;
        public InterstitialAd(string reklamBirimi) { }
        // stand-in only: the host's part
        public int GosterilmeSayisi { get; private set; }
        public void LoadAd(AdRequest istek) { yuklendi = true; }
        public bool IsLoaded() { return yuklendi; }
        public void Show() { GosterilmeSayisi++; }
        public void Destroy() { yuklendi = false; }
    }
}
