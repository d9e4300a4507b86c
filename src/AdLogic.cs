
/// <summary>
/// Joins the ad network to the screens: reward videos, the interstitial after a result and the
/// AdMob native ad under the result screens.
/// </summary>
public static class AdLogic
{
    private const string InterstitialAdId = "YOUR_ADMOB_INTERSTITIAL_ID";
    private const string NativeAdId = "YOUR_ADMOB_NATIVE_ID";
    private const string RewardAdId = "YOUR_VUNGLE_PLACEMENT_ID";

    /// <summary>
    /// Coins paid by the main menu's reward video, the "X300" on RewardBtnView.
    /// </summary>
    public const int MainMenuRewardCoins = 300;

    /// <summary>
    /// The ad SDK wrapper created in Init; every ad call goes through it.
    /// </summary>
    private static IAdMgr _adMgr;
    /// <summary>
    /// Holds the type from the latest AskForVideo, and OnRewardedAd reads it. A second request
    /// before the reward arrives replaces it, so the reward follows the newer type.
    /// </summary>
    private static int _rewardAdType;

    /// <summary>
    /// Must run after AppMgr.Instance.EventMgr exists. It wires the SDK callbacks, then the
    /// game-event listeners, then loads one interstitial and one reward ad. Each ad is reloaded
    /// after it closes.
    /// </summary>
    public static void Init()
    {
        _adMgr = new AdmobSdk();
        // The ids are concatenated into JSON without escaping, so they must not contain quotes or
        // backslashes.
        _adMgr.Init("{\"InterstitialAd\":\"" + InterstitialAdId + "\",\"NativeAd\":\"" + NativeAdId + "\"}");
        _adMgr.OnRewardedAd += OnRewardedAd;
        _adMgr.OnRewardedAdLoaded += OnRewardedAdLoaded;
        _adMgr.OnRewardedAdClosed += OnRewardedAdClosed;
        _adMgr.OnInterAdClosed += OnInterAdClosed;
        _adMgr.OnNativeAdLoaded += OnNativeAdLoaded;
        _adMgr.OnNativeAdLoadFail += OnNativeAdLoadFail;
        _adMgr.OnNativeAdClosed += OnNativeAdClosed;

        var eventMgr = AppMgr.Instance.EventMgr;
        eventMgr.AddListener((uint)GameEvent.AskForVideo, OnAskForVideo);
        eventMgr.AddListener((uint)GameEvent.ResultAdFinished, OnResultAdFinished);
        eventMgr.AddListener((uint)GameEvent.LoadCustomNativeAd, OnLoadCustomNativeAd);
        eventMgr.AddListener((uint)GameEvent.ShowAdmob, OnShowAdmob);
        eventMgr.AddListener((uint)GameEvent.HideAd, OnHideAd);

        _adMgr.LoadInterstitialAd(InterstitialAdId);
        _adMgr.LoadRewardAd(RewardAdId);
    }

    private static string AdParameter(string adType, string placementId)
    {
        return "{\"AdType\":\"" + adType + "\",\"AdPlacementId\":\"" + placementId + "\"}";
    }

    private static void OnAskForVideo(IEventData obj)
    {
        // Expects a ParamEvent<int>. Any other payload makes the 'as' cast yield null and GetParam
        // throw.
        _rewardAdType = (obj as ParamEvent<int>).GetParam();
        _adMgr.ShowAd(AdParameter("RewardAd", RewardAdId), null);
    }

    private static void OnRewardedAd()
    {
        // Only the main-menu type pays coins here: 300 are added and saved, and the Coins setter
        // queues CoinNumChange. Every type then gets RewardedAdShowed with the same type value.
        if (_rewardAdType == (int)RewardAdType.MainMenuCoin)
        {
            GameData.Coins = GameData.Coins + MainMenuRewardCoins;
            GameData.Save();
        }
        AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<int>((uint)GameEvent.RewardedAdShowed, _rewardAdType));
    }

    private static void OnRewardedAdLoaded()
    {
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.RewardAdLoaded);
    }

    private static void OnRewardedAdClosed()
    {
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.RewardAdClosed);
        // Reloaded right after closing so the next reward request has an ad ready.
        _adMgr.LoadRewardAd(RewardAdId);
    }

    private static void OnResultAdFinished(IEventData obj)
    {
        // The no-ads purchase skips only this interstitial; reward and native ads do not check it
        // here.
        if (GameData.NoAds)
        {
            return;
        }
        _adMgr.ShowAd(AdParameter("InterstitialAd", InterstitialAdId), null);
    }

    private static void OnInterAdClosed()
    {
        _adMgr.LoadInterstitialAd(InterstitialAdId);
    }

    private static void OnLoadCustomNativeAd(IEventData obj)
    {
        _adMgr.LoadNativeAd();
    }

    private static void OnShowAdmob(IEventData obj)
    {
        _adMgr.ShowNativeAd(NativeAdId);
    }

    private static void OnHideAd(IEventData obj)
    {
        _adMgr.HideNativeAd();
    }

    private static void OnNativeAdLoaded()
    {
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.OnAdmobLoaded);
    }

    private static void OnNativeAdLoadFail()
    {
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.OnAdmobFailLoad);
    }

    private static void OnNativeAdClosed()
    {
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.AdmobClosed);
    }
}
