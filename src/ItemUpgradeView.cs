/*
 * Item upgrade screen: Awake creates one ItemUpgradeSlot per ItemConfig.AllConfigs entry. Each
 * time the screen is shown, slot i is filled with config i and the level stored for its Id.
 * Upgrades are checked against the level cap and the player's coins before the level and coins
 * change.
 */
using System.Collections.Generic;
using Events;
using UnityEngine;

public class ItemUpgradeView : BaseUiView
{
    public Transform ContentTrans;
    public GameObject CloseBtn;

    private List<ItemUpgradeSlot> _itemList;

    private void Awake()
    {
        _itemList = new List<ItemUpgradeSlot>();
        var itemNum = ItemConfig.AllConfigs.Count;
        var itemTemp = Resources.Load("ItemUpgradeSlot");
        for (int i = 0; i < itemNum; i++)
        {
            var go = Instantiate(itemTemp, ContentTrans) as GameObject;
            var upgradeSlot = go.GetComponent<ItemUpgradeSlot>();
            upgradeSlot.Init(OnUpgradeItem);
            _itemList.Add(upgradeSlot);
        }

        UGUIEventListener.Get(CloseBtn).onClick += OnClose;
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowItemUpgrade, OnShow);

        Hide();
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.OnChangeLanguage, OnChangeLanguage);
    }

    private void OnChangeLanguage(IEventData obj)
    {
        ItemConfig.InitConfigs();
    }

    private void OnClose(GameObject go)
    {
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowMainMenu);
        Hide();
    }

    private void OnShow(IEventData obj)
    {
        UpdateDiplay();
        Show();
    }

    private void UpdateDiplay()
    {
        var lvs = GameData.UserItemUpgradeData.UpgradMap;
        var num = ItemConfig.AllConfigs.Count;
        for (int i = 0; i < num; i++)
        {
            var config = ItemConfig.AllConfigs[i];
            // Levels are looked up by config Id, while slots are matched by list position, so slot
            // order follows AllConfigs order.
            var lv = lvs[config.Id];
            _itemList[i].Show(config, lv);
        }
    }

    

    private void OnUpgradeItem(ItemConfig config, int curLv, ItemUpgradeSlot slot)
    {
        // Checked again here even though the slot hides the button at level 10 or above.
        if (curLv >= 10 || !config.CanUpgrade)
        {
            return;
        }

        var needCost = config.InitCost + config.LvAddCost*curLv;
        if (needCost > GameData.Coins)
        {
            // Without enough coins, only a toast is queued; level and coins stay unchanged.
            AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<string>((uint)GameEvent.Toast, GameData.LangNotEnoughGold));
            return;
        }
        var data = GameData.UserItemUpgradeData;
        var lvs = data.UpgradMap;
        // The upgrade map is changed in place and then written back through the property, before
        // the coins are taken and only this slot is redrawn.
        lvs[config.Id] = curLv + 1;
        GameData.UserItemUpgradeData = data;
        GameData.Coins -= needCost;
        slot.Show(config, curLv+1);
    }
}
