/*
 * Holds ad unit IDs, native ad positions and sizes in the inspector, starts the ad clients once
 * per run, and forwards parameterless calls to AdsManager.Instance for banner, interstitial,
 * rewarded, native and Unity ads and the test suite. Awake runs in every scene that holds this
 * component, but the static initializeOnce flag lets only the first copy initialise anything.
 */
using UnityEngine;

public class adInitialize : MonoBehaviour
{

    /// <summary>
    /// BannerId, InterstitialId and unityid feed Awake, and admobRewardedVideo is passed by
    /// requestAdmobRewarded.
    /// </summary>
    [SerializeField]
    private string BannerId;
    [SerializeField]
    private string InterstitialId, unityid, heyzappid, admobRewardedVideo;

    public string smallNativeID;

    public string mediumNativeID;

    public string largeNativeID;

    public GoogleMobileAds.Api.AdPosition smallNativePosition;



    public GoogleMobileAds.Api.AdPosition mediumNativePosition;

    public GoogleMobileAds.Api.AdPosition largeNativePosition;
    public int smallheight = 80;
    public int smallwidth = 280;
    public int mediumheight = 132;
    public int mediumwidth = 280;
    public int largeheight = 250;
    public int largewidth = 280;
    void Awake()
    {
        // Resets time to normal speed in any scene with this component, whatever the previous
        // scene left.
        Time.timeScale = 1;
        if (initializeOnce)
        {
            initializeOnce = false;
            // BannerAtLeft is assigned before initAdmobBanner is called.
            AdsManager.BannerAtLeft = true;
            AdsManager.Instance.initAdmobBanner(BannerId);
            AdsManager.Instance.initAdmobInterstitial(InterstitialId);
            AdsManager.Instance.InitUnityadd(unityid);
        }
    }
   /// <summary>
   /// Static, so it outlives scene loads; nothing here sets it back to true, so later copies skip
   /// initialisation.
   /// </summary>
   public static bool initializeOnce = true;
    public void hideInterstitial()
    {
        AdsManager.Instance.HideAdmobInterstitial();
    }
    /// <summary>
    /// Only this call passes the rewarded ID; showAdmobRewarded passes none.
    /// </summary>
    public void requestAdmobRewarded()
    {
        AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);

    }
    public void showAdmobRewarded()
    {

        AdsManager.Instance.ShowRewardBasedVideo();

    }
    /// <summary>
    /// Native ads are chosen by the strings "small", "medium" and "large".
    /// </summary>
    public void showSmallNativeAd()
    {
        AdsManager.Instance.showNativeAds("small");
    }
    public void showmediumNativeAd()
    {
        AdsManager.Instance.showNativeAds("medium");
    }
    public void showlargeNativeAd()
    {
        AdsManager.Instance.showNativeAds("large");
    }
    public void showAdmobBanner()
    {
        AdsManager.Instance.showBanner();
    }
    public void hideSmallNativeAd()
    {
        AdsManager.Instance.hideSmallNativeAd();
    }
    public void hideMediumNativeAd()
    {
        AdsManager.Instance.hideMediumNativeAd();
    }
    public void hideLargeNativeAd()
    {
        AdsManager.Instance.hideLargeNativeAd();
        print("hide large native ad");
    }
    public void hideAdmobBanner()
    {
        AdsManager.Instance.hideBanner();

    }
    public void showAdmobInterstitial()
    {
        AdsManager.Instance.ShowInterstitail();
    }
    public void showUnityAD()
    {
        AdsManager.Instance.ShowUnityADS();

    }
    public void showHeyzap()
    {
        AdsManager.Instance.heyzapShow();
    }
    public void showTestSuite()
    {
        AdsManager.Instance.showTestSuite();
    }

}
