/*
 * Runs a tabbed shop panel, opened by ShowShop and closed by its button, which also queues
 * ShowMainMenu. The tab menu reports picks to OnChooseTag. Tab 1 queues ShowSkin and HideGem, tab
 * 2 queues HideSkin and ShowGem, and tab 3 changes nothing. Showing opens the skin page, and
 * hiding queues both hide events so no page stays up.
 */
using UnityEngine;

public class ShopView : BaseUiView
{
    public GameObject CloseBtn;
    public TagMenu ChooseTag;

    void Awake()
    {
        UGUIEventListener.Get(CloseBtn).onClick += OnClose;
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowShop, OnShowShop);
        ChooseTag.Init(OnChooseTag);
        // Hide in Awake queues HideSkin and HideGem too, so both pages start hidden.
        Hide();
    }

    void OnChooseTag(int index, TagMenuItem item)
    {
        // Any index other than 1, 2 or 3 is ignored.
        switch (index)
        {
            case 1:
                OnShowSkin();
                break;
            case 2:
                OnShowGem();
                break;
            case 3:
                OnShowItem();
                break;
            default:
                break;
        }
    }

    void OnShowShop(IEventData obj)
    {
        // Tab 1 is selected and Show queues the skin events itself, so every opening starts on
        // skins.
        ChooseTag.ChooseTag(1);
        Show();
    }

    void OnShowGem()
    {
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.HideSkin);
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowGem);
    }

    void OnShowItem()
    {

    }

    void OnShowSkin()
    {
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowSkin);
        // ShowSkin and HideGem are queued together so only one page is up.
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.HideGem);
    }

    protected override void Show()
    {
        OnShowSkin();
        base.Show();
    }

    protected override void Hide()
    {
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.HideSkin);
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.HideGem);
        base.Hide();
    }

    void OnClose(GameObject go)
    {
        Hide();
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowMainMenu);
    }
}
