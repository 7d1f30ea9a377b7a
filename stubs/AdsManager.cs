// Stand-in for the ad services behind AdsManager (AdMob, Unity Ads, Heyzap): it shows no ad; each request
// is printed and recorded in asked, so that a run shows which ad was asked for.
using System;
using System.Collections.Generic;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();
    public static bool BannerAtLeft;
    public readonly List<string> asked = new List<string>();

    void Ask(string request)
    {
        asked.Add(request);
        Console.WriteLine("ad: " + request);
    }

    public void initAdmobBanner(string id) => Ask(BannerAtLeft ? "banner set up at left" : "banner set up");
    public void initAdmobInterstitial(string id) => Ask("interstitial set up");
    public void InitUnityadd(string id) => Ask("unity ads set up");
    public void ShowInterstitail() => Ask("interstitial shown");
    public void HideAdmobInterstitial() => Ask("interstitial hidden");
    public void showUnityAdmob() => Ask("unity or admob ad shown");
    public void ShowUnityADS() => Ask("unity ad shown");
    public void RequestRewardBasedVideo(string id) => Ask("rewarded video requested");
    public void ShowRewardBasedVideo() => Ask("rewarded video shown");
    public void showNativeAds(string size) => Ask(size + " native ad shown");
    public void hideSmallNativeAd() => Ask("small native ad hidden");
    public void hideMediumNativeAd() => Ask("medium native ad hidden");
    public void hideLargeNativeAd() => Ask("large native ad hidden");
    public void showBanner() => Ask("banner shown");
    public void hideBanner() => Ask("banner hidden");
    public void heyzapShow() => Ask("heyzap ad shown");
    public void showTestSuite() => Ask("test suite shown");
}
