/*
 * Drives the ranking screen: a fixed pool of row views is built once, and each tag choice becomes
 * events that request one board's data and show the loading indicator. On ShowRank the view picks
 * tag 1 and shows itself. The reply arrives as GetFinalRankList and goes to OnDataLoaded, which
 * hides the loading indicator, fills or hides the rows, and sets the local-rank text. The close
 * button queues ShowMainMenu before hiding, so the main menu's own listener takes over.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class LeaderBoardView : BaseUiView
{
    public TagMenu ChooseTag;

    public Transform ContentTrans;

    public ScrollRect ItemScroll;

    public Text LocalRank;

    public GridLayoutGroup Layout;

    public GameObject CloseBtn;

    private List<LeaderBoardItem> _itemList;

    /// <summary>
    /// Maps the index TagMenu reports to a game type. Only keys 1, 2 and 3 exist, so any other
    /// index makes the dictionary lookup in OnChooseTag throw KeyNotFoundException.
    /// </summary>
    private static Dictionary<int, GameType> _TypeMap = new Dictionary<int, GameType>()
    {
        {1, GameType.Infinite },
        {2, GameType.LimitTime },
        {3, GameType.Item }
    };

    void Awake()
    {
        _itemList = new List<LeaderBoardItem>();
        UnityEngine.Object res = Resources.Load("LeaderboardItem");
        // Rows are created once here and reused; results never add rows, so at most 30 entries are
        // displayed.
        for (int i = 0; i < 30; i++)
        {
            var item = GameObject.Instantiate(res, ContentTrans) as GameObject;
            LeaderBoardItem script = item.GetComponent<LeaderBoardItem>();
            item.name = "Item" + i;
            _itemList.Add(script);
        }
        ChooseTag.Init(OnChooseTag);

        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowRank, OnShowRank);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.GetFinalRankList, OnDataLoaded);
        UGUIEventListener.Get(CloseBtn).onClick += OnClose;


        // Rows start hidden and appear only when OnDataLoaded gives them an entry.
        for (int i = 0; i < 30; i++)
        {
            _itemList[i].Hide();
        }
        Hide();
    }

    void OnClose(GameObject go)
    {
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowMainMenu);
        Hide();
    }

    private void OnDataLoaded(IEventData obj)
    {
        AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<bool>((uint)GameEvent.NetLoading, false));
        var paramData = obj as ParamEvent<List<LeaderboardData>>;
        var datalist = paramData.GetParam();

        int maxItemCnt = _itemList.Count;
        // Localized fallback text, kept when the list is empty or has no entry flagged IsLocal.
        string localRank = Lang.noRank[GameData.CurrentLang];
        if (datalist == null || datalist.Count <= 0)
        {
            for (int i = 0; i < maxItemCnt; i++)
            {
                _itemList[i].Hide();
            }
            this.LocalRank.text = localRank;
            return;
        }
        int dataCnt = datalist.Count;
        // Entry i fills row i. For example, 12 entries show rows 0 to 11 and hide rows 12 to 29;
        // with more than 30 entries the extras are not displayed.
        for (int i = 0; i < maxItemCnt; i++)
        {
            if (i < dataCnt)
            {
                _itemList[i].UpdateDisplay(datalist[i]);
            }
            else
            {
                _itemList[i].Hide();
            }
        }

        // This search covers the whole list, so the local player's rank is found even when that
        // entry sits past the 30 displayed rows.
        for (int i = 0; i < dataCnt; i++)
        {
            if (datalist[i].IsLocal)
            {
                localRank = datalist[i].Rank.ToString();
                break;
            }
        }
        this.LocalRank.text = localRank;
    }

    private void OnChooseTag(int index, TagMenuItem tagObj)
    {
        var gameType = _TypeMap[index];
        AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<GameType>((uint)GameEvent.GetLeaderboard, gameType));
        var leaderId = GameConfig.LeaderBoardIdMap[gameType];
        //netloading
        AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<bool>((uint)GameEvent.NetLoading, true));
        // The loading indicator switched on above is switched off again at the start of
        // OnDataLoaded. The board id comes from GameConfig.LeaderBoardIdMap, and 200 is passed
        // through unchanged.
        AppMgr.Instance.EventMgr.QueueEvent(new ParamListEvent((uint)GameEvent.GetLeaderboardData, leaderId, 200));
    }

    private void OnShowRank(IEventData obj)
    {
        // Tag 1 maps to GameType.Infinite in _TypeMap.
        ChooseTag.ChooseTag(1);
        Show();
    }
}
