/*
 * Declares what an ad network must offer: setup, loading interstitial, reward and native ads,
 * showing them, and the events it raises back for rewards, loads, native load failures and closes.
 */
using System;

/// <summary>
/// An ad network as AdLogic drives it.
/// </summary>
public interface IAdMgr
{
    event Action OnRewardedAd;
    event Action OnRewardedAdLoaded;
    event Action OnRewardedAdClosed;
    event Action OnInterAdClosed;
    event Action OnNativeAdLoaded;
    event Action OnNativeAdLoadFail;
    event Action OnNativeAdClosed;

    void Init(string adInitParameter);
    void ShowAd(string adParameterJson, Action<object> onAdShowed);
    void LoadInterstitialAd(string adUnitId);
    void LoadRewardAd(string adUnitId);
    void LoadNativeAd();
    void ShowNativeAd(string pId);
    void HideNativeAd();
}
