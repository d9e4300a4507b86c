/*
 * Manages a reward-ad button that starts inactive and appears and shakes on RewardAdLoaded. It
 * hides again on RewardAdClosed and replays the shake when a result is shown or the game is
 * revived. Its label is set once, as "X" followed by AdLogic.MainMenuRewardCoins.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardBtnView : MonoBehaviour
{
    public UITweener Shake;
    public Text RewardText;

    void Awake()
    {
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowResultView, OnGameOver);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.GameRevived, OnGameOver);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.RewardAdLoaded, OnLoaded);
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.RewardAdClosed, OnAdClosed);
        RewardText.text = "X" + AdLogic.MainMenuRewardCoins;
        this.gameObject.SetActive(false);
    }

    void OnAdClosed(IEventData obj)
    {
        this.gameObject.SetActive(false);
    }

    void OnLoaded(IEventData obj)
    {
        this.gameObject.SetActive(true);
        Shake.ResetToBeginning();
        Shake.PlayForward();
    }

    void OnGameOver(IEventData obj)
    {
        Shake.ResetToBeginning();
        Shake.PlayForward();
    }
}
