/*
 * Adds GameMain, runs one frame and expects exactly these two log lines, in order, from the
 * hot-update entry.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HotUpdateEntryTests : SceneTest
{
    [Fact]
    public void GameMainCallsTheHotUpdateEntryOnItsFirstFrame()
    {
        new GameObject("GameMain", typeof(GameMain));
        PlayerLoopRunner.Step();

        Assert.Equal(new[] { "热更新c#代码，Entry v - 6", "A String one!" }, Logged.Select(l => l.text).ToArray());
    }
}
