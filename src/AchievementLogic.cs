using UnityEngine;

/// <summary>
/// Opens the platform's achievements screen; the main menu comes back behind it.
/// </summary>
public static class AchievementLogic
{
    public static void Init()
    {
        AppMgr.Instance.EventMgr.AddListener((uint)GameEvent.ShowAchievement, OnShowAchievement);
    }

    private static void OnShowAchievement(IEventData obj)
    {
        Social.ShowAchievementsUI();
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.ShowMainMenu);
    }
}
