/*
 * Runs the settings panel for control scheme, music, sound effects and language, opened by the
 * ShowControlSelect event. Every choice writes to GameData at once. Confirm is the only handler
 * here that calls GameData.Save, and it then hides the panel and queues ShowMainMenu. The three
 * control buttons set ControlType, and UpdateDisplay highlights the matching picture and dims the
 * other two. Each language button passes a code to setLanguage, which sets the label and closes
 * the picker.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingMenu : BaseUiView
{
    public Image LeftSelected;
    public Image RightSelected;
    public Image MidSelected;

    public Image Left;
    public Image Right;
    public Image Mid;

    public GameObject LeftBtn;
    public GameObject RightBtn;
    public GameObject MidBtn;
    public GameObject ConfirmBtn;

    public StateBtn BGMSetBtn;
    public StateBtn SoundEffectBtn;
    public GameObject BGMOpenObj;
    public GameObject BGMCloseObj;
    public GameObject SoundOpenObj;
    public GameObject SoundCloseObj;
    public GameObject LangBtn;
    public GameObject LangSelectPanel;
    public GameObject LangEnBtn;
    public GameObject LangZhBtn;
    public GameObject LangZhtwBtn;
    public GameObject LangPtBtn;
    public GameObject LangDeBtn;
    public GameObject LangSvBtn;
    public GameObject LangRuBtn;
    public GameObject LangKoBtn;
    public GameObject LangFrBtn;

    public Text currLangTxt;

    void Awake()
    {
        // Hide runs before any listener is added, so the panel starts closed.
        Hide();
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowControlSelect, OnShowControl);
        UGUIEventListener.Get(LeftBtn).onClick += OnChooseLeft;
        UGUIEventListener.Get(RightBtn).onClick += OnChooseRight;
        UGUIEventListener.Get(MidBtn).onClick += OnChooseMid;
        UGUIEventListener.Get(ConfirmBtn).onClick += OnConfirm;
        UGUIEventListener.Get(LangBtn).onClick += OnLangShow;
        UGUIEventListener.Get(LangEnBtn).onClick += OnLangEnSelect;
        UGUIEventListener.Get(LangZhBtn).onClick += OnLangZhSelect;
        UGUIEventListener.Get(LangZhtwBtn).onClick += OnLangZhtwSelect;
        UGUIEventListener.Get(LangPtBtn).onClick += OnLangPtSelect;
        UGUIEventListener.Get(LangDeBtn).onClick += OnLangDeSelect;
        UGUIEventListener.Get(LangSvBtn).onClick += OnLangSvSelect;
        UGUIEventListener.Get(LangRuBtn).onClick += OnLangRuSelect;
        UGUIEventListener.Get(LangKoBtn).onClick += OnLangKoSelect;
        UGUIEventListener.Get(LangFrBtn).onClick += OnLangFrSelect;
        // Each StateBtn gets the saved switch and a pair of handlers that keep GameData and the
        // on/off icons in step.
        BGMSetBtn.Init(GameData.BgmSwitch, OnBGMOpen, OnBGMClose);
        SoundEffectBtn.Init(GameData.SoundEffectSwitch, OnSoundEffectOpen, OnSoundEffectClose);
    }

    void OnLangFrSelect(GameObject go)
    {
        setLanguage("fr");
    }

    void OnLangKoSelect(GameObject go)
    {
        setLanguage("ko");
    }

    void OnLangRuSelect(GameObject go)
    {
        setLanguage("ru");
    }

    void OnLangSvSelect(GameObject go)
    {
        setLanguage("sv");
    }

    void OnLangDeSelect(GameObject go)
    {
        setLanguage("de");
    }

    void OnLangPtSelect(GameObject go)
    {
        setLanguage("pt");
    }

    void OnLangZhtwSelect(GameObject go)
    {
        // This code must match a key in Lang.langShowName like the others, or setLanguage cannot
        // find a label for it.
        setLanguage("zh_tw");
    }

    void OnLangZhSelect(GameObject go)
    {
        setLanguage("zh");
    }

    void OnLangEnSelect(GameObject go)
    {
        setLanguage("en");
    }

    void OnLangShow(GameObject go)
    {
        // The picker stays open until one of the language buttons calls setLanguage.
        LangSelectPanel.SetActive(true);
    }

    private void setLanguage(string lang)
    {
        // Other code reads the new value at once, such as ResultView's loading text, which
        // animates only for "en"; saving waits for Confirm.
        GameData.CurrentLang = lang;
        // The label shows the display name stored under this code in Lang.langShowName.
        currLangTxt.text = Lang.langShowName[lang];
        LangSelectPanel.SetActive(false);
    }

    void OnSoundEffectClose(GameObject obj)
    {
        // Each sound and music handler swaps which of its two icons is visible and stores the
        // switch, but none of them saves.
        SoundCloseObj.SetActive(true);
        SoundOpenObj.SetActive(false);
        GameData.SoundEffectSwitch = false;
    }

    void OnSoundEffectOpen(GameObject obj)
    {
        SoundCloseObj.SetActive(false);
        SoundOpenObj.SetActive(true);
        GameData.SoundEffectSwitch = true;
    }

    void OnBGMClose(GameObject obj)
    {
        BGMOpenObj.SetActive(false);
        BGMCloseObj.SetActive(true);
        GameData.BgmSwitch = false;
    }

    void OnBGMOpen(GameObject obj)
    {
        BGMOpenObj.SetActive(true);
        BGMCloseObj.SetActive(false);
        GameData.BgmSwitch = true;
    }

    void OnConfirm(GameObject go)
    {
        // Save runs before Hide, so the language, control and sound choices made in this session
        // are stored before the main menu returns.
        GameData.Save();
        Hide();
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowMainMenu);
    }

    void OnChooseMid(GameObject go)
    {
        // The middle button maps to Button, the right to SwipeNoBack and the left to Swipe, and
        // UpdateDisplay follows the same mapping.
        GameData.ControlType = (int)ControlType.Button;
        UpdateDisplay();
    }

    void OnChooseRight(GameObject go)
    {
        GameData.ControlType = (int)ControlType.SwipeNoBack;
        UpdateDisplay();
    }

    void OnChooseLeft(GameObject go)
    {
        GameData.ControlType = (int)ControlType.Swipe;
        UpdateDisplay();
    }

    void OnShowControl(IEventData obj)
    {
        // The highlight is refreshed before Show so it matches the stored control type each time
        // the panel opens.
        UpdateDisplay();
        Show();
    }

    void UpdateDisplay()
    {
        // A ControlType outside the three cases leaves the images as they were. The chosen picture
        // gets alpha 1 and its selected marker; the other two get alpha 0.5.
        switch (GameData.ControlType)
        {
            case (int)ControlType.Button:
                LeftSelected.enabled = false;
                RightSelected.enabled = false;
                MidSelected.enabled = true;
                Left.color = new Color(1, 1, 1, .5f);
                Right.color = new Color(1, 1, 1, .5f);
                Mid.color = new Color(1, 1, 1, 1f);
                break;

            case (int)ControlType.Swipe:
                LeftSelected.enabled = true;
                RightSelected.enabled = false;
                MidSelected.enabled = false;
                Left.color = new Color(1, 1, 1, 1f);
                Right.color = new Color(1, 1, 1, .5f);
                Mid.color = new Color(1, 1, 1, .5f);
                break;

            case (int)ControlType.SwipeNoBack:
                LeftSelected.enabled = false;
                RightSelected.enabled = true;
                MidSelected.enabled = false;
                Left.color = new Color(1, 1, 1, .5f);
                Right.color = new Color(1, 1, 1, 1f);
                Mid.color = new Color(1, 1, 1, .5f);
                break;
        }
    }
}
