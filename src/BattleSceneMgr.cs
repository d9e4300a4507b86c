/// <summary>
/// Follows a game from its start to its result: keeps the mode, saves the last score and kills,
/// opens the result screen when the player exits or the time is up, and revives the player.
/// </summary>
public static class BattleSceneMgr
{
    private static GameType _curGameType;

    public static void Init()
    {
        _curGameType = GameType.Infinite;
        var eventMgr = AppMgr.Instance.EventMgr;
        eventMgr.AddListener((uint)GameEvent.GameBegin, OnGameBegin);
        eventMgr.AddListener((uint)GameEvent.PlayerDead, OnPlayerDead);
        eventMgr.AddListener((uint)GameEvent.PlayerExit, OnPlayerExit);
        eventMgr.AddListener((uint)GameEvent.TimeGameEnd, OnTimeGameEnd);
        eventMgr.AddListener((uint)GameEvent.ContinueGame, OnContinueGame);
    }

    private static void OnGameBegin(IEventData obj)
    {
        _curGameType = (obj as ParamEvent<GameType>).GetParam();
    }

    private static void OnPlayerDead(IEventData obj)
    {
        var param = obj as ParamListEvent;
        GameData.LastScoreClassic = param.GetParam<float>(0);
        GameData.LastKills = param.GetParam<int>(1);
        GameData.Save();
    }

    private static void OnPlayerExit(IEventData obj)
    {
        ShowResult((obj as ParamEvent<GameType>).GetParam());
    }

    private static void OnTimeGameEnd(IEventData obj)
    {
        ShowResult(_curGameType);
    }

    private static void ShowResult(GameType type)
    {
        AppMgr.Instance.EventMgr.QueueEvent(new ParamEvent<GameType>((uint)GameEvent.ShowResultView, type));
    }

    private static void OnContinueGame(IEventData obj)
    {
        AppMgr.Instance.EventMgr.QueueSimpleEvent((uint)GameEvent.GameRevived);
    }
}
