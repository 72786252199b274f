// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): the ad service is not rebuilt. Only what
// Ads_Manager calls: a banner that is shown and hidden, an interstitial that loads while the
// internet is reachable and is traced when shown.
using StandIn;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public enum AdPosition { Top }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class BannerView
    {
        readonly string unit;
        bool shown;
        public BannerView(string adUnitId, AdSize size, AdPosition position) { unit = adUnitId; }
        public void LoadAd(AdRequest request) { }
        public void Show()
        {
            if (!shown) Trace.Line("ad banner shown: " + unit);
            shown = true;
        }
        public void Hide()
        {
            if (shown) Trace.Line("ad banner hidden: " + unit);
            shown = false;
        }
    }

    public class InterstitialAd
    {
        readonly string unit;
        bool loaded;
        public InterstitialAd(string adUnitId) { unit = adUnitId; }
        public void LoadAd(AdRequest request) => loaded = Application.internetReachability != NetworkReachability.NotReachable;
        public bool IsLoaded() => loaded;
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Trace.Line("ad interstitial shown: " + unit);
        }
    }
}
