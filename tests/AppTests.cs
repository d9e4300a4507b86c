/*
 * Checks that AppMgr.Instance hands back one object on every read, and that the menu shows a 0%
 * best score with music playing. It also checks that Engine.Reset destroys that object, so the
 * next read builds a new one.
 */
using UnityEngine;
using Xunit;

public class AppTests : SceneTest
{
    [Fact]
    public void AppIsBuiltOnceAndTheMenuShowsWithMusicAfterTheFirstFrames()
    {
        var app = AppMgr.Instance;
        Assert.Same(app, AppMgr.Instance);
        Assert.True(Showing("MainMenu"));
        Assert.Equal("0%", Text("MainMenu/BestScoreText"));
        Assert.True(app.SoundMgr.IsBgmPlaying);
    }

    [Fact]
    public void AppIsBuiltAgainAfterTheEngineDestroyedIt()
    {
        var app = AppMgr.Instance;
        Engine.Reset();
        // The old reference still exists; == null holds because the engine has destroyed the
        // object.
        Assert.True(app == null);
        Assert.NotSame(app, AppMgr.Instance);
    }
}
