/*
 * Implements IAdMgr over Google Mobile Ads interstitial and native express ads plus Vungle
 * rewarded video. Init must run first: it reads the interstitial and native unit ids from JSON,
 * creates the ad objects, hooks their callbacks, starts Vungle with one placement and builds the
 * handler map that ShowAd uses. Load methods request ads, and SDK callbacks set "loaded but not
 * shown" flags that Load methods check and Show or Hide methods clear. Rewards, loads, closes and
 * failures are passed on through the public events.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using SimpleJSON;
using UnityEngine;

public class AdmobSdk : IAdMgr
{
    public event System.Action OnRewardedAd;
    public event System.Action OnRewardedAdLoaded;
    public event System.Action OnRewardedAdClosed;
    public event System.Action OnInterAdClosed;
    public event System.Action OnNativeAdLoaded;
    public event System.Action OnNativeAdLoadFail;
    public event System.Action OnNativeAdClosed;

    private string _vungleAndroidAppId = "YOUR_VUNGLE_APP_ID";
    private string _vunglePlacementID = "YOUR_VUNGLE_PLACEMENT_ID";
    
    private InterstitialAd _interstitial;
    /// <summary>
    /// Keys are the AdType values accepted by ShowAd; each handler receives the placement id from
    /// the same request.
    /// </summary>
    private Dictionary<string, System.Action<string>> _handlerMap;
    private NativeExpressAdView _nativeAd;
    /// <summary>
    /// Each flag is true from a successful load callback until the ad is shown, hidden or fails to
    /// load.
    /// </summary>
    private bool _interAdLoadedNotShow;
    private bool _nativeAdLoadedNotShow;
    
    public void Init(string adInitParameter)
    {
        Debug.Log("admob startInit");
        var param = JSONNode.Parse(adInitParameter);
        if (param == null)
        {
            Debug.LogWarning("error admob init parameter");
            return;
        }

        _interstitial = new InterstitialAd((string)param["InterstitialAd"]);
        _interstitial.OnAdLoaded += InterstitialOnOnAdLoaded;
        _interstitial.OnAdFailedToLoad += InterstitialOnOnAdFailedToLoad;
        _interstitial.OnAdClosed += InterstitialOnOnAdClosed;
        
        // Vungle.init takes an array of placement ids, so the dictionary keys are copied into one;
        // here it holds the single placement.
        Dictionary<string, bool> placementsToInitialize = new Dictionary<string, bool>();
        placementsToInitialize.Add(_vunglePlacementID, false);

        string[] placements = new string[placementsToInitialize.Keys.Count];
        placementsToInitialize.Keys.CopyTo(placements, 0);
        Vungle.init(_vungleAndroidAppId, placements);
        
        // Each Init call adds another set of lambdas to the static Vungle events, so repeated
        // calls would repeat every callback.
        initializeEventHandlers();
        
        _handlerMap = new Dictionary<string, Action<string>>
        {
            {"BannerAd", ShowBannerAd},
            {"InterstitialAd", ShowInterstitialAd},
            {"RewardAd", ShowRewardAd}
        };

        // Creating the view does not request an ad; LoadNativeAd does that.
        _nativeAd = new NativeExpressAdView((string)param["NativeAd"], new AdSize(500,250), AdPosition.Center);
        _nativeAd.OnAdLoaded +=OnNativeAdLoadedEvent;
        _nativeAd.OnAdFailedToLoad +=OnNativeAdFaileLoadedEvent;
        _nativeAd.OnAdClosed +=OnNativeAdClosedEvent;

        Debug.Log("admob inited -------------" );
    }


    void initializeEventHandlers()
    {
        //======Vungle====
        // Listen for any event.
        Vungle.onAdStartedEvent += (placementID) =>
        {
            Debug.Log("Ad " + placementID + " is starting!" +
                "Pause your game  animation or sound here.");
        };
        Vungle.onAdFinishedEvent += (placementID, args) =>
        {
            Debug.Log("Ad finished - placementID " + placementID +
                ", was call to action clicked:" + args.WasCallToActionClicked +
                ", is completed view:" + args.IsCompletedView);
            // The reward fires only for a fully watched video; OnRewardedAdClosed fires afterwards
            // whether or not the view completed.
            if (args.IsCompletedView)
            {
                
                if (OnRewardedAd != null)
                {
                    Debug.Log("OnRewardedAd");
                    OnRewardedAd();
                }
            }
            if (OnRewardedAdClosed != null)
            {
                OnRewardedAdClosed();
            }

        };
        // Vungle reports availability changes here; true marks the reward ad as ready and raises
        // OnRewardedAdLoaded, false clears the flag.
        Vungle.adPlayableEvent += (placementID, adPlayable) =>
        {
            if (adPlayable)
            {
                _rewardAdLoadedNotShow = true;
                Debug.Log("reward ad loaded"+DateTime.Now);
                if (OnRewardedAdLoaded !=null)
                {
                    OnRewardedAdLoaded();
                }
                else
                {
                    Debug.Log("reward ad not loaded");
                }
                
                
            }
            else
            {
                _rewardAdLoadedNotShow = false;
                Debug.Log("reward ad fail to load");
                // The failure goes out as a numeric event id through the app-wide event manager
                // rather than through this class's events.
                AppMgr.Instance.EventMgr.QueueSimpleEvent(1391541846u);
                
            }
            Debug.Log("Ad's playable state has been changed! placementID " + placementID + ".Now: " + adPlayable);
        };
        Vungle.onLogEvent += (log) =>
        {
            Debug.Log("Log: " + log);
        };
        Vungle.onInitializeEvent += () =>
        {
            Debug.Log("SDK initialized");
        };


    }
    
    
    
    void OnNativeAdClosedEvent(object sender, EventArgs e)
    {
        if (OnNativeAdClosed !=null)
        {
            OnNativeAdClosed();
        }
    }

    /// <summary>
    /// Clearing the flag lets the next LoadNativeAd send a new request instead of skipping.
    /// </summary>
    void OnNativeAdFaileLoadedEvent(object sender, AdFailedToLoadEventArgs e)
    {
        _nativeAdLoadedNotShow = false;
        Debug.Log("NativeAdLoadFail:"+ e.Message);
        if (OnNativeAdLoadFail != null)
        {
            OnNativeAdLoadFail();
        }
    }
    void OnNativeAdLoadedEvent(object sender, EventArgs e)
    {
        _nativeAdLoadedNotShow = true;
        Debug.Log("NativeAdLoaded");
        if (OnNativeAdLoaded != null)
        {
            OnNativeAdLoaded();
        }
    }
    
    /// <summary>
    /// Dispatch goes through the handler map built in Init, so calling this before Init passes a
    /// null map to TypeShowAd.
    /// </summary>
    public void ShowAd(string adParameterJson, System.Action<object> onAdShowed)
    {
        var result = AdUtils.TypeShowAd(adParameterJson, _handlerMap);
        if (!result)
        {
            Debug.LogWarning("AdMob Ad Error");
        }
    }
	
    public void ShowBannerAd(string adUnitId)
    {
    }

    public void ShowInterstitialAd(string adUnitId)
    {
        // If no interstitial is loaded the call does nothing and the flag stays as it is.
        if (_interstitial.IsLoaded())
        {
            Debug.Log("show google interstital ad" + DateTime.Now);
            // Cleared before showing so the next LoadInterstitialAd requests a fresh ad.
            _interAdLoadedNotShow = false;
            _interstitial.Show();

        }
    }

    private bool _rewardAdLoadedNotShow;
    public void ShowRewardAd(string adUnitId)
    {
        Debug.Log("show rewared ad");
        // Only the placement passed to Vungle.init is played; an unavailable advert is skipped
        // silently.
        if (Vungle.isAdvertAvailable(_vunglePlacementID))
        {
            _rewardAdLoadedNotShow = false;
            Debug.Log("start show rewared ad");
            Vungle.playAd (_vunglePlacementID);
        }
        
    }

    /// <summary>
    /// Shows without checking a load; the flag stays set while the ad is on screen, so LoadNativeAd
    /// skips until HideNativeAd or a failure clears it.
    /// </summary>
    public void ShowNativeAd(string pId)
    {
        Debug.Log("Show Native Ad");
        _nativeAd.Show();
    }

    public void HideNativeAd()
    {
        if (_nativeAd == null)
        {
            return;
        }
        _nativeAdLoadedNotShow = false;
        _nativeAd.Hide();
    }

    /// <summary>
    /// Destroys the banner on close so it must be recreated; nothing happens if the sender is not a
    /// BannerView.
    /// </summary>
    private void BannerViewOnOnAdClosed(object sender, EventArgs eventArgs)
    {
        Debug.Log("banner closed");
        var banner = sender as BannerView;
        if (banner != null)
        {
            Debug.Log("banner destroy");
            banner.Destroy();
        }
    }

    /// <summary>
    /// Shows a banner as soon as it loads.
    /// </summary>
    private void BannerViewOnOnAdLoaded(object sender, EventArgs eventArgs)
    {
        Debug.Log("banner loaded");
        var banner = sender as BannerView;
        if (banner != null)
        {
            Debug.Log("banner show");
            banner.Show();
        }
    }

    public void LoadInterstitialAd(string adUnitId)
    {
        // Skips the request while a loaded interstitial is still waiting to be shown, which avoids
        // replacing a ready ad.
        if (_interAdLoadedNotShow)
        {
            Debug.Log("Google InterAd Load not show");
            return;
        }
        Debug.Log("load InterstitialAd"+DateTime.Now);
        // The request carries no targeting options.
        var requestBuilder = new AdRequest.Builder();
        var request = requestBuilder.Build();
        _interstitial.LoadAd(request);
    }
    
    void InterstitialOnOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs adFailedToLoadEventArgs)
    {
        _interAdLoadedNotShow = false;
        Debug.Log("fail load admob intersitial:"+adFailedToLoadEventArgs.Message);
    }

    /// <summary>
    /// Only forwards the close; the next ad has to be requested by a later LoadInterstitialAd call.
    /// </summary>
    void InterstitialOnOnAdClosed(object sender, EventArgs eventArgs)
    {
        Debug.Log("Interstitial Closed");

        if (OnInterAdClosed != null)
        {
            OnInterAdClosed();
        }

    }
    void InterstitialOnOnAdLoaded(object sender, EventArgs eventArgs)
    {
        _interAdLoadedNotShow = true;
        Debug.Log("Interstitial Loaded");

    }


    public void LoadRewardAd(string adUnitId)
    {
        // Unlike the other load methods, a pending reward ad is only logged and the load request
        // is still sent.
        if (_rewardAdLoadedNotShow)
        {
            Debug.Log("rewardAdLoaded but not show");
        }
        Debug.Log("load rewardAd");
        Vungle.loadAd (_vunglePlacementID);
        
    }
    
    public void LoadNativeAd()
    {
        // Returns early while a loaded native ad has not been hidden.
        if (_nativeAdLoadedNotShow)
        {
            Debug.Log("native ad loaded but not show:"+DateTime.Now);
            return;
        }
        Debug.Log("load nativeAd:"+ DateTime.Now);
        var requestBuilder = new AdRequest.Builder();
        var request = requestBuilder.Build();
        _nativeAd.LoadAd(request);
    }
    
    
}
