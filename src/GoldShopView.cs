/*
 * Builds the gold shop list once in Awake, with one GoldProduct tile per entry in
 * GameConfig.GoogleStoreProducts and in the same order, then hides it. The ShowGem and HideGem
 * events toggle its visibility.
 */
using Events;
using UnityEngine;

public class GoldShopView : BaseUiView
{
    public Transform ContentTrans;

    private void Awake()
    {
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowGem, ShowMenu);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.HideGem, OnHide);

        var productNum = GameConfig.GoogleStoreProducts.Count;
        var gold = Resources.Load("GoldProduct");
        for (int i = 0; i < productNum; i++)
        {
            var go = Instantiate(gold, ContentTrans) as GameObject;
            var view = go.GetComponent<GoldProductView>();
            var data = GameConfig.GoogleStoreProducts[i];
            view.UpdateDisplay(data);
        }
        Hide();
    }
    
    private void OnHide(IEventData obj)
    {
        Hide();
    }

    private void ShowMenu(IEventData obj)
    {
        Show();
    }

}
