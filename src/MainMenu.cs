/*
 * Runs the main menu hub. Each button either hides the menu and raises an event for another screen
 * or mode, or acts in place: trail cycling, the no-ads purchase, reward video, and the app-wall
 * ad. ShowMainMenu refreshes best score, button visibility, Facebook profile and trail image
 * before showing. Coin changes refresh the upgrade and skin tips. The app-wall button appears once
 * a delay since install has passed, and its clicks grant a capped daily coin reward. The challenge
 * flow can route through Facebook login: isChallengeClicked carries the request across to
 * OnFBLoginSuccess, which then opens the invite screen.
 */
using UnityEngine;
using System.Collections;
using entityFramework;
using UnityEngine.UI;
using Facebook.Unity;
using System.Collections.Generic;
using System;

public class MainMenu : BaseUiView
{

    public GameObject StartGameBtn;

    public GameObject AchievementBtn;

    public GameObject ControlSelectBtn;

    public GameObject RankBtn;

    public GameObject RewardAdBtn;

    public GameObject ShopBtn;

    public GameObject HelpBtn;

    public GameObject ChangeTrailBtn;

    public GameObject StartLimitTimeBtn;

    public GameObject StartItemGameBtn;

    public GameObject ItemUpgradeBtn;

    public GameObject NoAdBtn;

    public GameObject MvAdBtn;

    public Text hotTipText;

    public GameObject FaceBookLoginBtn;

    public GameObject FaceBookInfoBtn;

    public Text MeNameText;

    public Image MePhotoImage;

    public Texture2D photoBg;

    public GameObject ChallengeFriendsBtn;

    public GameObject UpgradeTip;

    public GameObject BuySkinTip;

    public Text BestScoreText;

    

    public Image CurTrailImage;

    private AssemblyCSharpMVpass.MVAppWallUnity appWallAd;
    /// <summary>
    /// Becomes true once the app-wall button has been revealed, so Update stops re-checking the
    /// delay.
    /// </summary>
    private bool isAppWallShow = false;
    /// <summary>
    /// Makes Update evaluate the reward tip only once per menu instance.
    /// </summary>
    private bool isAppWallRewardValueShow = false;
    private string mvAdUnit = "YOUR_MV_AD_UNIT_ID";

    void OnShowMainMenu(IEventData eventData)
    {
        // The best score is rounded to one decimal place for display, e.g. 57.46 shows as "57.5%".
        var score = System.Math.Round(GameData.InfiniteBestScore, 1);
        BestScoreText.text = score + "%";
        NoAdBtn.SetActive(!GameData.NoAds);
        FaceBookLoginBtn.SetActive(!GameData.IsFBLogin);
        // isLoadFbInfo becomes true only after the profile image loads successfully, so every
        // showing retries until one succeeds.
        if (!isLoadFbInfo) {
            LoadMyFBInfo();
        }
        UpdateSkin();
        UpdateTrailImage();
        Show();
        // The challenge button is refreshed after Show and follows GameData.Invite each time.
        if (GameData.Invite)
        {
            ChallengeFriendsBtn.SetActive(true);
        }
        else {
            ChallengeFriendsBtn.SetActive(false);
        }
    }


    /// <summary>
    /// Shows the upgrade tip if any item's next level is affordable. The cost is InitCost +
    /// LvAddCost * level; for example, 100 + 50 * 2 = 200. The loop returns at the first match, and
    /// a cost of 0 or less never counts.
    /// </summary>
    void UpdateUpgradeTip()
    {
       var coins = GameData.Coins;
       var itemCnt = ItemConfig.AllConfigs.Count;
       var map = GameData.UserItemUpgradeData.UpgradMap;
        for (int i = 0; i < itemCnt; i++)
        {
            var cfg = ItemConfig.AllConfigs[i];
            var lv = map[cfg.Id];
            var cost = cfg.InitCost + cfg.LvAddCost * lv;
            if (cost <= coins && cost > 0)
            {
                UpgradeTip.SetActive(true);
                return;
            }
        }
        UpgradeTip.SetActive(false);
    }

    /// <summary>
    /// Skin i is looked up under key i+1 in SkinCostMap. Skins with no entry are skipped, and the
    /// first affordable one turns the tip on.
    /// </summary>
    void UpdateBuySkinTip()
    {
        var coins = GameData.Coins;
        for (int i = 0; i < Settings.AvatorsCount; i++)
        {
            var skinId = i;
            var hasCost = GameConfig.SkinCostMap.ContainsKey(skinId + 1);
            int cost = 0;
            if (hasCost)
            {
                cost = GameConfig.SkinCostMap[skinId + 1];
                if (cost <= coins)
                {
                    BuySkinTip.SetActive(true);
                    return;
                }
            }
        }
        BuySkinTip.SetActive(false);
    }

    void UpdateSkin() {
    }

    void UpdateTrailImage()
    {
        // Sprites are named by trail id plus one, so id 0 loads the resource "1".
        CurTrailImage.overrideSprite = Resources.Load<Sprite>((GameData.LocalPlayerTrailColorId + 1).ToString());
    }

	void Awake()
	{
        // The tips are computed once here from the stored coins, then again on each CoinNumChange.
        UpdateBuySkinTip();
        UpdateUpgradeTip();
		Hide ();
       AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowMainMenu, OnShowMainMenu);
       AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.SkinChange, OnSkinChange);
       AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.HideMainMenu, OnHideMainMenu);
		AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.CoinNumChange, OnCoinNumChange);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.RemoveAds, OnRemoveAds);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.FBLoginSuccess, OnFBLoginSuccess);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ClickFBLogin, OnFacebookLogin);
        // ClickFBLogin and ClickChallenge let other code start the same flows as the buttons.
        // Those handlers pass null, which marks the call as not coming from a button click.
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ClickChallenge, OnChallengeFriends);
        UGUIEventListener.Get(StartGameBtn).onClick += OnStartGame;
        UGUIEventListener.Get(AchievementBtn).onClick += ShowAchievement;
        UGUIEventListener.Get(ControlSelectBtn).onClick += ShowControlSelect;
        UGUIEventListener.Get(RankBtn).onClick += ShowRank;
        UGUIEventListener.Get(RewardAdBtn).onClick += ShowRewardAd;
        UGUIEventListener.Get(ShopBtn).onClick += ShowShop;
       UGUIEventListener.Get(HelpBtn).onClick += ShowHelp;

		UGUIEventListener.Get(ChangeTrailBtn).onClick += OnChangeTrail;
        UGUIEventListener.Get (StartLimitTimeBtn).onClick += OnStartLimitGame;
        UGUIEventListener.Get(StartItemGameBtn).onClick += OnStartItemGame;

        UGUIEventListener.Get(ItemUpgradeBtn).onClick += OnShowItemUpgrade;

        UGUIEventListener.Get(NoAdBtn).onClick += OnNoAdBtn;
        UGUIEventListener.Get(ChallengeFriendsBtn).onClick += OnChallengeFriendsClick;

        UGUIEventListener.Get(MvAdBtn).onClick += OnMvAdBtn;

        UGUIEventListener.Get(FaceBookLoginBtn).onClick += OnFaceBookLoginBtn;

        Debug.Log("main mvad init sdk");

        AssemblyCSharpMVpass.MVUnity.InitMVSDKInUnity("YOUR_MV_APP_ID", "YOUR_MV_API_KEY", string.Empty);


        int appWallDelayTime = GameData.AppWallDelayTime;
        // A delay of 0 shows the button at once. A positive delay, multiplied by 60, is compared
        // with the time since InstallTime; for example, a delay of 10 needs more than 600. A
        // negative delay never shows it here or in Update.
        if( appWallDelayTime==0 || (appWallDelayTime>0 && DateUtils.GetSecondsByCurrentTime() - GameData.InstallTime > GameData.AppWallDelayTime*60) )
        {           
            isAppWallShow = true;
            MvAdBtn.SetActive(true);
        }
    }

    void OnFacebookLogin(IEventData obj) {
        OnFaceBookLoginBtn(null);
    }

    void OnChallengeFriends(IEventData obj)
    {
        OnChallengeFriendsClick(null);
    }
    /**
     * 挑战好友
     */
    void OnChallengeFriendsClick(GameObject go) {
        // Analytics are logged only for real clicks; event-driven calls pass null.
        if (go != null)
        {
            AnalyzeLogic.LogEvent(THeadEvent.HomeScreen, "ClickChallenge", GameData.IsFBLogin ? "login" : "unlogin");
        }
        
        // When GameData.Version is empty, stored friend and profile data are reset and a login is
        // requested through ClickFBLogin, which this menu handles itself. The flag lets
        // OnFBLoginSuccess open the invite screen once login completes.
        if (GameData.Version == string.Empty)
        {
            PlayerPrefs.SetString("friends", string.Empty);
            PlayerPrefs.SetString("lastgetme", "0");
            GameData.LocalPlayerAvatorId = 0;
            GameData.MyFBImage = string.Empty;
            AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ClickFBLogin);
            isChallengeClicked = true;
        }
        else {
            // With a version set and no Facebook login, the click does nothing.
            if (GameData.IsFBLogin) {
                AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.Invitefriends);
                Hide();
            }
        }
        
    }
    void Update()
    {
        // Re-checks each frame the same delay rule as Awake, for menus created before the delay
        // expired.
        if (!isAppWallShow )
        {
            int appWallDelayTime = GameData.AppWallDelayTime;
            if (appWallDelayTime == 0 || (appWallDelayTime > 0 && DateUtils.GetSecondsByCurrentTime() - GameData.InstallTime > GameData.AppWallDelayTime * 60))
            {
                isAppWallShow = true;
                MvAdBtn.SetActive(true);
            }
        }
        if (!isAppWallRewardValueShow && GameData.AppWallRewardValue >0)
        {
            long day = GameData.AppWallDayFirstRewardTime;
            int cnt = GameData.AppWallTodayRewardCount;
            // The daily counter resets when no first-reward time is stored or more than 86400
            // seconds (one day) have passed; the reset is saved to GameData.
            if(day==0 || DateUtils.GetSecondsByCurrentTime() - day > 86400)
            {
                GameData.AppWallDayFirstRewardTime = DateUtils.GetSecondsByCurrentTime();                
                GameData.AppWallTodayRewardCount = 0;
                cnt = 0;

            }
            // "+value" appears only while today's reward count is below AppWallRewardCount.
            if (cnt < GameData.AppWallRewardCount  )
            {
                hotTipText.text = "+" + GameData.AppWallRewardValue;
                hotTipText.fontSize = 18;
            }
            isAppWallRewardValueShow = true;
        }
    }

    /**
     * facebook登录按钮
     */
    void OnFaceBookLoginBtn(GameObject go)
    {
        if(go!=null)
        {
            AnalyzeLogic.LogEvent(THeadEvent.HomeScreen, "ClickFBLogin");
        }

        // Nothing happens until the FB SDK reports it is initialized.
        if (FB.IsInitialized)
        {
            FB.LogAppEvent("FB_login_click");
            Debug.Log("[FBFriends] GetFriendsList");
            FBFriends.Instance.GetFriendsList();
        }
    }

    /**
     * 更多精彩按钮
     */
    void OnMvAdBtn(GameObject go)
    {
        if (GameData.AppWallRewardValue > 0)
        {
            long day = GameData.AppWallDayFirstRewardTime;
            int cnt = GameData.AppWallTodayRewardCount;
            if (day == 0 || DateUtils.GetSecondsByCurrentTime() - day > 86400)
            {
                GameData.AppWallDayFirstRewardTime = DateUtils.GetSecondsByCurrentTime();
                GameData.AppWallTodayRewardCount = 0;
                cnt = 0;

            }
            // Each click within the daily cap adds AppWallRewardValue coins. On the click that
            // uses the last reward, the tip returns to "HOT"; for example, with a cap of 3 and cnt
            // 2, the count becomes 3 and the label changes.
            if (cnt < GameData.AppWallRewardCount)
            {
                GameData.AppWallTodayRewardCount = cnt+1;
                GameData.Coins = GameData.AppWallRewardValue + GameData.Coins;

                if (cnt == GameData.AppWallRewardCount - 1)
                {
                    hotTipText.text = "HOT";
                    hotTipText.fontSize = 12;
                }
            }
            
        }

        Debug.Log("main mvad init sdk");

        // Every click re-initializes the SDK and builds a new app-wall instance, then preloads and
        // shows it for mvAdUnit, in that order.
        AssemblyCSharpMVpass.MVUnity.InitMVSDKInUnity("YOUR_MV_APP_ID", "YOUR_MV_API_KEY", string.Empty);

        Debug.Log("main mvad init ad:" + mvAdUnit);
        appWallAd = new AssemblyCSharpMVpass.MVAppWallUnity();
        appWallAd.InitAppWallAdsInUnity(mvAdUnit);

        Debug.Log("main mvad preload");
        AssemblyCSharpMVpass.MVUnity.PreloadAppWallAdsInUnity(mvAdUnit);

        Debug.Log("main mvad show ad");
        appWallAd.ShowAppWallInUnity(mvAdUnit);
        Debug.Log("main mvad show ad end");
    }

    void OnRemoveAds(IEventData obj) {
        NoAdBtn.SetActive(false);
    }

    void OnFBLoginSuccess(IEventData obj) {
        FB.LogAppEvent("FB_login_success");

        Debug.Log("[FBFriends] OnFBLoginSuccess");
        // The login reward is added on every FBLoginSuccess event this menu receives.
        GameData.Coins = GameData.FBLoginRewardValue + GameData.Coins;
        LoadMyFBInfo();
        if (GameData.IsFBLogin)
        {
            FaceBookLoginBtn.SetActive(false);
        }


        // Finishes a challenge that needed login first; the flag is cleared so a later login does
        // not open the invite again.
        if (isChallengeClicked) {

            AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.Invitefriends);
            Hide();
            isChallengeClicked = false;
        }
    }

    /**
     * 加载，以及设置自己的信息
     */
    private bool isLoadFbInfo = false;
    /// <summary>
    /// Set only by the login branch of OnChallengeFriendsClick and cleared in OnFBLoginSuccess.
    /// </summary>
    private bool isChallengeClicked = false;

    private void LoadMyFBInfo() {
        Debug.Log("[FBFriends] LoadMyFBInfo");

        // Without a Facebook login there is no image to load, and isLoadFbInfo stays false.
        if (!GameData.IsFBLogin)
        {
            return;
        }
        StartCoroutine(LoadMyFBImage());
    }
    

    IEnumerator LoadMyFBImage()
    {
		Debug.Log("[FBFriends] LoadMyFBImage: " + GameData.MyFBImage);
        // A small placeholder texture; LoadImageIntoTexture replaces its size and contents with
        // the downloaded image.
        Texture2D texture = new Texture2D(4, 4, TextureFormat.RGBA32, false);
		WWW www = new WWW(GameData.MyFBImage);
        yield return www;
		Debug.Log("[FBFriends] LoadImageIntoTexture");
		www.LoadImageIntoTexture(texture);

        if (string.IsNullOrEmpty(www.error))
        {
            Debug.Log("[FBFriends] CreateMyPhotoTexture");
            var me = CreateMyPhotoTexture(photoBg, texture);
            Debug.Log("[FBFriends] Create Sprite");
            var photo = Sprite.Create(me, new Rect(0, 0, me.width, me.height), new Vector2(0.5f, 0.5f));
            string name = GameData.LocalPlayerName;
            // Names longer than 8 characters keep the first 7 plus "...", e.g. "ABCDEFGHIJ"
            // becomes "ABCDEFG...".
            if (name.Length > 8) {
                name = name.Substring(0, 7) + "...";
            }
            MeNameText.text = name ;
			Debug.Log("[FBFriends] set photo");
			MePhotoImage.sprite = photo;
			Debug.Log("[FBFriends] show FaceBookInfoBtn");
			FaceBookInfoBtn.SetActive(true);

            isLoadFbInfo = true;
        }
        // The request is disposed on both the success and error paths.
        www.Dispose();
    }

    /// <summary>
    /// Returns a new texture the size of background, with top drawn through it. Only exactly black
    /// background pixels inside the horizontal span starting at toX take top's pixel, blended by
    /// that pixel's alpha. All other pixels blend with Color.clear at alpha 0 and keep the
    /// background colour, so black areas act as the photo mask.
    /// </summary>
    public Texture2D CreateMyPhotoTexture(Texture2D background, Texture2D top)
    {
        //创建背景
        int bgWidth = background.width;
        int bgHeight = background.height;
        int width = top.width;
        int height = top.height;

        // Centres top horizontally with an extra offset of 2. For example, a 100-wide background
        // and a 64-wide top give toX = 50 - 32 + 2 = 20, covering columns 20 to 83.
        int toX = (bgWidth / 2) - (width / 2)+2;
        int toY = (bgHeight / 2) - (height / 2);

        Debug.Log(toX+":"+toY);

        Texture2D backgroundTexture = new Texture2D(bgWidth, bgHeight);
        for (int x = 0; x < bgWidth; x++)
        {
            for (int y = 0; y < bgHeight; y++)
            {
                //背景的颜色
                Color bgColor = background.GetPixel(x, y);

                //top的颜色
                Color topColor = Color.clear;

                if (x >= toX && x < (width + toX) && bgColor == Color.black)
                {
                    topColor = top.GetPixel(x - toX, y);
                }

                Color bgTopColor = Color.Lerp(bgColor, topColor, topColor.a);

                backgroundTexture.SetPixel(x, y, bgTopColor);

            }
        }

        // Apply uploads the SetPixel changes; without it the returned texture would not show them.
        backgroundTexture.Apply();
        return backgroundTexture;

    }

    void OnNoAdBtn(GameObject go) {
        // The purchase is not requested once ads are already removed; OnRemoveAds hides the button
        // after a purchase.
        if (GameData.NoAds) {
            return;
        }
        AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<ProductData>((uint)GameEvent.BuyProduct, GameConfig.NoAdProductData));
    }

    private void OnCoinNumChange(IEventData obj) {
		UpdateBuySkinTip ();
       UpdateUpgradeTip();
    }

    void OnShowItemUpgrade(GameObject go) {
        Hide();
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowItemUpgrade);
    }

    void ShowRank(GameObject go)
    {
        Hide();
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowRank);
    }

    void OnHideMainMenu(IEventData obj)
    {
        Hide();
    }

	protected override void Show()
	{
		base.Show ();
	}


	void OnStartLimitGame(GameObject go)
	{
		Hide ();
		// TimeGameBegin shows LimitTimeGameView, then GameBegin starts the round in LimitTime
		// mode. The 180 is passed as the event's parameter.
		AppMgr.Instance.EventMgr.TriggerEvent(new ParamEvent<int>((uint)GameEvent.TimeGameBegin, 180));
		AppMgr.Instance.EventMgr.TriggerEvent(new ParamEvent<GameType>((uint)GameEvent.GameBegin, GameType.LimitTime));
        Game.Instance.ChangePlayerName();
	}

    void OnStartItemGame(GameObject go)
    {
        Hide();
        AppMgr.Instance.EventMgr.TriggerEvent(new ParamEvent<int>((uint)GameEvent.TimeGameBegin, 180));
        AppMgr.Instance.EventMgr.TriggerEvent(new ParamEvent<GameType>((uint)GameEvent.GameBegin, GameType.Item));
        // Item mode adds the item tip after the same two events as the timed mode.
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowItemTip);
        Game.Instance.ChangePlayerName();
    }
	
	void OnSkinChange(IEventData obj)
	{
		UpdateSkin ();
	}

	void OnChangeTrail(GameObject go)
	{

        // Trail ids cycle from 0 to MaterialsCount-1 and wrap; with 4 materials, id 3 goes back to
        // 0.
        var maxCnt = Settings.MaterialsCount -1;
		var index = GameData.LocalPlayerTrailColorId;
		if (index < maxCnt) {
			index++;
		} else {
			index = 0;
		}
		GameData.LocalPlayerTrailColorId = index;
		UpdateTrailImage ();
        // JoyColorChange lets other listeners pick up the new trail id.
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.JoyColorChange);
	}

	void OnNameChange(string newName)
	{
        GameData.LocalPlayerName = newName;
    }
	

	void ShowHelp(GameObject go)
	{
		AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowHelpMenu);
	}
	
	void ShowShop(GameObject go)
	{
		Hide ();
		AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowShop);
	}
	
	void ShowRewardAd(GameObject go)
	{
		AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<int>((uint)GameEvent.AskForVideo, (int)RewardAdType.MainMenuCoin));
	}
	
	void ShowControlSelect(GameObject go)
	{
		Hide ();
		AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowControlSelect);
	}
	
	void ShowAchievement(GameObject go)
	{
		Hide ();
		AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowAchievement);
	}
	
	void OnStartGame(GameObject go)
	{
		Hide ();
		// Endless mode raises only GameBegin, so the countdown view stays hidden.
		AppMgr.Instance.EventMgr.TriggerEvent(new ParamEvent<GameType>((uint)GameEvent.GameBegin, GameType.Infinite));
        Game.Instance.ChangePlayerName();
    }
}
