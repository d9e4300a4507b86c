/*
 * Drives the native ad panel for the game, choosing between an Audience Network ad, an Admob ad,
 * an MV ad and a built-in local ad. Loading starts at Start, GameBegin and AdmobClosed, and again
 * every time the panel hides. If the Audience Network load fails, Admob and MV are both requested
 * instead. Game events from the shared EventMgr show the panel on death and on the result screen,
 * and hide it when the result closes. The loaded-but-not-shown flags and _isLoading are the shared
 * state that every load, show and hide path reads and resets.
 */
using System.Collections;
using AssemblyCSharpMVpass;
using AudienceNetwork;
using Events;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class FacebookNativeView : BaseUiView
{
    public Text AdContent;

    public Text AdSocitalText;

    public Text AdTitle;

    public Text CallToAction;
    public Button[] CallToActionButton;
    public GameObject FaceBookViewGameObject;
    public GameObject LocalViewGameObject;
    public GameObject LocalAdBtn;

    /// <summary>
    /// Facebook原生广告，广告已经加载，但是未被删除时，不加载新广告
    /// </summary>
    private bool _faceBookNativeAdLoadedNotShow;

    /// <summary>
    /// Admob原生广告，广告已经加载，但是未被删除时，不加载新广告
    /// </summary>
    private bool _admobLoadedNotShow;

    /// <summary>
    /// Mv原生广告，广告已经加载，但是未被删除时，不加载新广告
    /// </summary>
    private bool _mvNativeAdLoadedNotShow;

    public Image CoverImage;
    public Image IconImage;
    /// <summary>
    /// True from the moment an Audience Network or Admob request starts until its loaded or failed
    /// callback runs; LoadNativeAd refuses to start another request while it is set.
    /// </summary>
    private bool _isLoading; //广告正在加载

    private NativeAd _nativeAd;
    private NativeAdHandler _nativeAdListener;
    
    private MVNativeAdsUnity mvNativeAd;
    private MVCampaign campaign;

    /// <summary>
    /// Set while the result screen is up, so that HideAllUI does not take the ad away from it;
    /// cleared again by ResultClosed.
    /// </summary>
    private bool _isInGameOver = false;
    
    private void Awake()
    {
        // The local button only exists to open a fixed store page when no network ad was
        // available.
        UGUIEventListener.Get(LocalAdBtn).onClick += OnClickLocal;

        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.PlayerDead, OnLocalPlayerDead);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.GameBegin, OnStartGame);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.AdmobClosed, OnAdmobClosed);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowResultView, OnShowResult);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ResultClosed, OnClose);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.HideAllUI, OnLimitClose);

        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.OnAdmobLoaded, OnAdmobLoaded);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.OnAdmobFailLoad, OnAdmobFailLoad);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowResultRating, OnShowResultRating);
    }
    
    private void OnShowResultRating(IEventData obj)
    {
        AppMgr.Instance.EventMgr.QueueEvent(new SimpleEventData((uint)GameEvent.HideAd));
    }

    /// <summary>
    /// Reached through the OnAdmobFailLoad event, so it also clears the _isLoading set by LoadAdmob
    /// and lets the next LoadNativeAd try again.
    /// </summary>
    private void OnAdmobFailLoad(IEventData obj)
    {
        Debug.Log(" AdmobNative Ad loadFail");
        //原生广告加载中状态取消
        _isLoading = false;
        _admobLoadedNotShow = false;
    }

    /// <summary>
    /// The Admob ad itself is held elsewhere; this view only records that one is ready, which makes
    /// ShowNativeAd consider it and makes LoadNativeAd skip new requests.
    /// </summary>
    private void OnAdmobLoaded(IEventData obj)
    {
        Debug.Log(" AdmobNative Ad Loaded");

        //原生广告加载中状态取消
        _admobLoadedNotShow = true;
        _isLoading = false;
    }

    private void OnLimitClose(IEventData obj)
    {
        if (_isInGameOver)
        {
            return;
        }

        Hide();
    }
    
    private void OnClickLocal(GameObject go)
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.welretro.dancing_ballz&referrer=utm_source%3DLandSnakeNative");
    }

    private void OnClose(IEventData obj)
    {
        _isInGameOver = false;
        Debug.Log("on close");
        Hide();
    }

    private void OnLocalPlayerDead(IEventData obj)
    {
        Show();
    }

    /// <summary>
    /// Hiding also disposes the current Audience Network ad and starts the next load, so every hide
    /// prepares a fresh ad for the next show.
    /// </summary>
    protected override void Hide()
    {
        HideNativeAd();
        base.Hide();
    }

    private void OnShowResult(IEventData obj)
    {
        _isInGameOver = true;
        LogUtils.Log("show ad");
        Show();
    }

    /// <summary>
    /// Starts an Audience Network request unless ads are off, a request is running, or an Audience
    /// Network or Admob ad is still waiting to be shown. A waiting MV ad does not block it.
    /// </summary>
    private void LoadNativeAd()
    {
        if (GameData.NoAds)
        {
            return;
        }

        //正在加载时，不继续加载
        if (_isLoading)
        {
            Debug.Log("Facebook native ad is loading");
            return;
        }

        //已经加载广告但是未显示时，不加载
        if (_faceBookNativeAdLoadedNotShow)
        {
            Debug.Log("Facebook native ad loaded not show");
            return;
        }

        //已经加载广告但是未显示时，不加载
        if (_admobLoadedNotShow)
        {
            Debug.Log("admob native ad loaded not show");
            return;
        }

        // Any older ad object is disposed before a new one replaces it.
        if (_nativeAd != null)
        {
            _nativeAd.Dispose();
        }
        _nativeAd = new NativeAd("YOUR_FACEBOOK_PLACEMENT_ID");
        if (_nativeAdListener)
        {
            Destroy(_nativeAdListener);
            _nativeAdListener = null;
        }

        // The panel object and the first call-to-action button are registered for impression
        // tracking before the load begins.
        _nativeAd.RegisterGameObjectForImpression(gameObject,CallToActionButton[0]);
        _nativeAdListener = GetComponent<NativeAdHandler>();

        _nativeAd.NativeAdDidLoad = FacebookNativeAdDidLoad;
        _nativeAd.NativeAdDidFailWithError = FacebookNativeAdDidLoadFail;
        _nativeAd.NativeAdWillLogImpression = () => { };
        // Set before LoadAd, so calls that arrive before the load or fail callback are turned
        // away.
        _isLoading = true;
        _nativeAd.LoadAd();
    }

    protected override void Show()
    {
        if (GameData.NoAds)
        {
            return;
        }
        ShowNativeAd();
    }

    /// <summary>
    /// Priority goes to a waiting Audience Network ad, then Admob or MV, then the local fallback.
    /// Each branch clears the flag of the ad it uses, so the same ad is never shown twice.
    /// </summary>
    private void ShowNativeAd()
    {
        if (_faceBookNativeAdLoadedNotShow)
        {
            Debug.Log("Show Facebook Native");
            ViewObject.SetActive(true);
            _faceBookNativeAdLoadedNotShow = false;
            LocalViewGameObject.SetActive(false);
            FaceBookViewGameObject.SetActive(true);
            return;
        }
      
        if (_admobLoadedNotShow||_mvNativeAdLoadedNotShow)
        {
            // With both ready, AdmobNativeShowPR is read as a percentage. For example, a value of
            // 30 shows Admob on rolls 0 to 29 (30 of the 100 values) and MV otherwise.
            if (_admobLoadedNotShow && _mvNativeAdLoadedNotShow)
            {
                var pr = GameData.AdmobNativeShowPR;
                Debug.Log("Show Admob PR: " + pr);
                var roll = UnityEngine.Random.Range(0, 100);
                if (roll < pr)
                {
                    Debug.Log("Show Admob Native");
                    ShowAdmobNative();
                }
                else
                {
                    Debug.Log("Show Mobvista Native");
                    ShowMvNativeAd();
                }
            }
            else if(_admobLoadedNotShow)
            {
                Debug.Log("Show Admob Native");
                ShowAdmobNative();
            }
            else
            {
                Debug.Log("Show Mobvista Native");
                ShowMvNativeAd();
            }

            return;
        }
       
        // No network ad is waiting, so the panel shows only the local view.
        Debug.Log("Show local Native");
        ViewObject.SetActive(true);
        LocalViewGameObject.SetActive(true);
        FaceBookViewGameObject.SetActive(false);
    }

    /// <summary>
    /// The Admob ad is drawn outside this view, so all of this panel's own objects are turned off
    /// before the ShowAdmob event is sent.
    /// </summary>
    private void ShowAdmobNative()
    {
        _admobLoadedNotShow = false;
        ViewObject.SetActive(false);
        LocalViewGameObject.SetActive(false);
        FaceBookViewGameObject.SetActive(false);
        AppMgr.Instance.EventMgr.TriggerEvent(new SimpleEventData((uint)GameEvent.ShowAdmob));
    }


    /// <summary>
    /// Clearing the flags before LoadNativeAd matters, because otherwise its guards would block the
    /// new request.
    /// </summary>
    private void HideNativeAd()
    {
        if (_nativeAd != null)
        {
            _isLoading = false;
            // The disposed ad can't be shown any more, so the reload below may load a new one.
            _faceBookNativeAdLoadedNotShow = false;
            _nativeAd.Dispose();
            _nativeAd = null;
        }
        // The MV view is unregistered but campaign is kept, so ShowMvNativeAd can still use it
        // later if _mvNativeAdLoadedNotShow is set again.
        if (campaign!=null)
        {
            mvNativeAd.UnRegisterViewForAndroid(campaign.index);
        }
      
        LoadNativeAd();
        AppMgr.Instance.EventMgr.TriggerEvent(new SimpleEventData((uint)GameEvent.HideAd));
    }

    /// <summary>
    /// A failed Audience Network load falls back to requesting both Admob and MV at once; whichever
    /// loads sets its own flag for ShowNativeAd.
    /// </summary>
    private void FacebookNativeAdDidLoadFail(string error)
    {
        _isLoading = false;
        _faceBookNativeAdLoadedNotShow = false;
        Debug.Log("Facebook native ad load fail:" + error);
        
        LoadAdmob();
        LoadMvAd();
    }


    /// <summary>
    /// The SDK is set up again on every call, with one big-image template asking for a single ad.
    /// The result arrives through callback_android_data or onAdLoadError, which no code in this
    /// class calls.
    /// </summary>
    private void LoadMvAd()
    {
        //SDK初始化,建议放到游戏的启动页
        MVUnity.InitMVSDKInUnity("YOUR_MV_APP_ID", "YOUR_MV_APP_KEY", string.Empty);
        MVTemplate[] templates = new MVTemplate[1];
        templates[0] = new MVTemplate
        {
            templateType = MVAdTemplateType.TYPE_BIG_IMAGE,//根据模板类型要求设置
            adsNum = 1//根据模板类型要求设置
        };

        //template的老版本初始化方式,更多见文档说明
        gameObject.name = "nativeBridge";
        mvNativeAd = new MVNativeAdsUnity();
        mvNativeAd.InitNativeAdsInUnity("YOUR_MV_UNIT_ID", "YOUR_FACEBOOK_PLACEMENT_ID_2", 1, true, MVAdCategory.MV_AD_CATEGORY_ALL, templates);

        Debug.Log("splash load ad: YOUR_MV_UNIT_ID");
        mvNativeAd.LoadNativeAdsInUnity();
    }

    /// <summary>
    /// The campaign JSON is parsed, and only the first entry is kept. An empty array leaves the
    /// previous campaign and flag unchanged.
    /// </summary>
    private void callback_android_data(string json)
    {
        Debug.Log("splash load success");
            
        //兼容template，demo里用的数组，但是实际上只拿数组里index=0的数据使用，记得类型要根据setAdUnitMode方法的类型要求使用对应的模板类型
        //template(模板的json)
        MVCampaignArrayWrapper wrapper = JsonUtility.FromJson< MVCampaignArrayWrapper>(json);
        MVCampaign[] objects = wrapper.objects;

        if (objects.Length>0)
        {
            campaign = objects[0];
            _mvNativeAdLoadedNotShow = true;
        }
    }


    /// <summary>
    /// Shows the mobvista native ad.
    /// </summary>
    private void ShowMvNativeAd()
    {
          //当mv有广告显示时优先显示
            if (_mvNativeAdLoadedNotShow && campaign!=null)
            {
                ViewObject.SetActive(true);
                LocalViewGameObject.SetActive(false);
                FaceBookViewGameObject.SetActive(true);
                _mvNativeAdLoadedNotShow = false;
                mvNativeAd.RegisterViewForAndroid(0, 0, Screen.width, 563, campaign.index);
                
                AdTitle.text = campaign.appName;
                AdContent.text = campaign.appDesc;
                CallToAction.text = campaign.adCall;
                
                string iconUrl = campaign.iconUrl;
                string imageUrl = campaign.imageUrl;
                //加载广告图片
                Debug.Log("splash load ad cover image");
                this.StartCoroutine(LoadAdImage(imageUrl));
                //加载广告的icon
                Debug.Log("splash load ad icon image");
                this.StartCoroutine(LoadAdIcon(iconUrl));
            }
    
    }
    
    #region load image
    /// <summary>
    /// Waits for the download, then makes a sprite from the whole texture with its pivot at the
    /// bottom-left corner.
    /// </summary>
    IEnumerator LoadAdImage(string url)
    {
        WWW www = new WWW(url);
        yield return www;
        CoverImage.sprite = Sprite.Create(www.texture,new Rect(0,0,www.texture.width,www.texture.height),new Vector2(0,0));
    }

    IEnumerator LoadAdIcon(string url)
    {
        WWW www = new WWW(url);
        yield return www;
        IconImage.sprite = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0, 0));
    }

    #endregion

    #region MvAd
    private void onAdLoadError(string errorMessage)
    {
        _mvNativeAdLoadedNotShow = false;
        Debug.Log("splash load ad error: " + errorMessage);
    }

    /// <summary>
    /// After a click, the clicked campaign's view is unregistered, using the index parsed from the
    /// message.
    /// </summary>
    private void onAdClick(string message)
    {
        Debug.Log("splash ad clicked");
        MVCampaign result = JsonUtility.FromJson<MVCampaign>(message);
        if (result!=null)
        {
            mvNativeAd.UnRegisterViewForAndroid(result.index);
        }
    }

    private void onStartRedirection(string message)
    {
        Debug.Log("splash ad onStartRedirection");

        if (mvNativeAd!=null && campaign!=null)
        {
            mvNativeAd.UnRegisterViewForAndroid(campaign.index);
        }

        MVCampaignTrack result = JsonUtility.FromJson<MVCampaignTrack>(message);
    }

    private void onFinishRedirection(string message)
    {
        Debug.Log("splash ad onFinishRedirection");
        MVCampaignTrack result = JsonUtility.FromJson<MVCampaignTrack>(message);
        if (result != null)
        {
            Debug.Log("FinishRedirection:" + result.url);
        }
    }
    #endregion

    #region Admob

    /// <summary>
    /// The actual Admob request is made by whoever handles LoadCustomNativeAd. _isLoading stays
    /// true until OnAdmobLoaded or OnAdmobFailLoad clears it.
    /// </summary>
    private void LoadAdmob()
    {
        _isLoading = true;
        Debug.Log("Load AdmobNative Ad");
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.LoadCustomNativeAd);
    }

    #endregion

    /// <summary>
    /// Holds _isLoading true for the delay so other load calls are refused, then clears it and
    /// loads.
    /// </summary>
    private IEnumerator DelayLoad(float delayTime)
    {
        _isLoading = true;
        yield return new WaitForSeconds(delayTime);
        _isLoading = false;
        LoadNativeAd();
    }

    /// <summary>
    /// Marks the ad as ready and fills the texts right away. Images download in coroutines on
    /// AppMgr, so they keep running even if this view is turned off.
    /// </summary>
    private void FacebookNativeAdDidLoad()
    {
        //原生广告加载中状态取消
        _isLoading = false;
        _faceBookNativeAdLoadedNotShow = true;

        Debug.Log("Facebook native ad loaded");

        AppMgr.Instance.StartCoroutine(_nativeAd.LoadIconImage(_nativeAd.IconImageURL));
        AppMgr.Instance.StartCoroutine(_nativeAd.LoadCoverImage(_nativeAd.CoverImageURL));
        AppMgr.Instance.StartCoroutine(SetNativeAdProcess(_nativeAd));

        CallToAction.text = _nativeAd.CallToAction;
        AdTitle.text = _nativeAd.Title;
        AdContent.text = _nativeAd.Body;
        AdSocitalText.text = _nativeAd.SocialContext;
    }


    /// <summary>
    /// Waits one frame, then polls every frame until the cover sprite exists, and only after that
    /// waits for the icon. The icon is therefore never applied before the cover.
    /// </summary>
    private IEnumerator SetNativeAdProcess(NativeAd nativeAd)
    {
        yield return null;
        while (nativeAd.CoverImage == null)
        {
            yield return null;
        }

        CoverImage.overrideSprite = nativeAd.CoverImage;
        while (nativeAd.IconImage == null)
        {
            yield return null;
        }

        IconImage.overrideSprite = nativeAd.IconImage;
    }
    
    private void Start()
    {
        LoadNativeAd();
    }

    private void OnAdmobClosed(IEventData obj)
    {
        LoadNativeAd();
    }

    private void OnStartGame(IEventData obj)
    {
        LoadNativeAd();
    }
    
}
