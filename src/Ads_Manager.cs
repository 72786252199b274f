using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The game's ads: one instance, kept across scene loads. A small AdMob banner and an
/// interstitial, none once "removeadds" is 1, and the rewarded video that doubles the mission reward.
/// </summary>
public class Ads_Manager : MonoBehaviour
{
    public static Ads_Manager Instance;
    public string bannerId = "banner";
    public string interstitialId = "interstitial";
    BannerView banner;
    InterstitialAd interstitial;

    void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
        banner = new BannerView(bannerId, AdSize.Banner, AdPosition.Top);
        banner.LoadAd(new AdRequest.Builder().Build());
        interstitial = new InterstitialAd(interstitialId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    bool adsRemoved()
    {
        return PlayerPrefs.GetInt("removeadds") == 1;
    }

    public void ShowSmallAdmobBanner()
    {
        if (!adsRemoved())
        {
            banner.Show();
        }
    }

    public void HideSmallAdmobBanner()
    {
        banner.Hide();
    }

    public void Show_Unity_Admob()
    {
        if (adsRemoved())
        {
            return;
        }
        if (!interstitial.IsLoaded())
        {
            interstitial.LoadAd(new AdRequest.Builder().Build());
        }
        interstitial.Show();
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    /// <summary>The rewarded video; a finished view doubles the mission reward.</summary>
    public void Doubleyourcoins()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = result =>
        {
            if (result == ShowResult.Finished)
            {
                GameManager.instance.rewardedDouble();
            }
        };
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", options);
        }
    }
}
