/*
 * One row of the item upgrade list. Show fills the icon, name, description, current and next
 * level, duration and cost from an ItemConfig; the upgrade button hands the config, the level and
 * the slot itself to the callback set by Init. Levels stop at 10.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ItemUpgradeSlot : BaseUiView
{
    public Image ItemIcon;
    public Text NameText;
    public Text DescText;
    public Text LvText;
    public Text DurationText;
    public Text GoldText;
    public GameObject LvUpBtn;
    public Text upgradeTxt;
    public Image GoldIcon;
    public GameObject UpgradeObj;

    private int _curItemId;
    private int _curIitemLv;
    private ItemConfig _curItemConfig;

    private void Awake()
    {
        upgradeTxt.text = Lang.upgrade[GameData.CurrentLang];
        UGUIEventListener.Get(LvUpBtn).onClick += OnLvUp;
    }

    private void OnLvUp(GameObject go)
    {
        if (OnUpLv != null)
        {
            OnUpLv.Invoke(_curItemConfig, _curIitemLv, this);
        }
    }

    /// <summary>
    /// Assigning the event here replaces any earlier subscriber, so only the last callback passed
    /// to Init is called.
    /// </summary>
    public void Init(Action<ItemConfig, int, ItemUpgradeSlot> onUpLv)
    {
        OnUpLv = onUpLv;
    }

    public void Show(ItemConfig config, int curLv)
    {
        upgradeTxt.text = Lang.upgrade[GameData.CurrentLang];
        _curItemConfig = config;
        _curIitemLv = curLv;
        _curItemId = config.Id;

        ItemIcon.overrideSprite = Resources.Load<Sprite>(config.ResourceName);
        NameText.text = config.Name;
        DescText.text = config.Desc;

        if (config.CanUpgrade)
        {
            // The duration grows by LevelAddDuration per level above 1. For example, Duration 5,
            // LevelAddDuration 2 and curLv 3 give 9, shown as 9s->11s.
            var d = config.Duration + (curLv - 1)*config.LevelAddDuration;
            if (curLv < 10)
            {
                LvText.text = string.Format("LV{0}->{1}", curLv, curLv + 1);
                DurationText.text = string.Format("Time:{0}s->{1}s", d, d + config.LevelAddDuration);
                LvUpBtn.SetActive(true);
                GoldIcon.enabled = true;
                // The price to go from curLv to the next level, e.g. InitCost 100 and LvAddCost 50
                // at level 3 give 250; ItemUpgradeView charges the same formula.
                GoldText.text = (config.InitCost + config.LvAddCost*curLv).ToString();
                GoldText.enabled = true;
            }
            else
            {
                // At level 10 or above, only the final duration is shown, and the button and price
                // are hidden.
                LvText.text = "LV" + 10;
                DurationText.text = string.Format("Time:{0}s", d);
                LvUpBtn.SetActive(false);
                GoldIcon.enabled = false;
                GoldText.enabled = false;
            }

            UpgradeObj.SetActive(true);
        }
        else
        {
            UpgradeObj.SetActive(false);
        }
    }

    public event Action<ItemConfig, int, ItemUpgradeSlot> OnUpLv;
}
