/*
 * Runs Lua through XLua against live Unity objects and checks what the scripts print or return.
 * RunLuaFile sets up a GameMain on a script and steps the player loop for a bounded number of
 * frames, and LuaLines collects the printed lines. Other tests keep their own LuaEnv open while
 * they step PlayerLoopRunner themselves, so callbacks and coroutines registered from Lua can still
 * run.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using XLua;
using Xunit;

public class LuaRuntimeTests : LuaSceneTest
{
    [Fact]
    public void LuaReadsAndWritesValueTypesAndAnArrayElement()
    {
        RunLuaFile("marshal.lua", 10);

        Assert.True(PlayerLoopRunner.QuitRequested);
        // A frame count of 1 shows the script asked to quit during its first frame, well before
        // the 10-frame limit.
        Assert.Equal(1, Time.frameCount);
        Assert.Equal(new[]
        {
            "position\t(1.00, 2.00, 3.00)\t(10.00, 2.00, 3.00)",
            "from table\t(4.00, 5.00, 6.00)",
            "color\t0.5\t0.5",
            "rotation\t90.00 0.7071",
            "array\t3\t(0.00, 0.00, 0.00)\t(7.00, 8.00, 9.00)\t(8.00, 9.00, 10.00)",
        }, LuaLines.Take(5).ToArray());
        // The sixth line comes from a failed assignment: a false status, then an error that names
        // the script line and the Transform property.
        Assert.StartsWith("bad value\tfalse\t", LuaLines[5]);
        Assert.EndsWith("marshal.lua:27: invalid value for UnityEngine.Transform.position", LuaLines[5]);
        // The failed assignment left the position the table assignment had set, (4, 5, 6).
        Assert.Equal(new Vector3(4, 5, 6), GameObject.Find("marshal").transform.position);
    }

    [Fact]
    public void FogFadeCallsLuaBackWhenItEnds()
    {
        // fog.lua writes fog.png under persistentDataPath, so each run gets its own folder, which
        // the finally block deletes.
        string folder = Path.Combine(Path.GetTempPath(), "fog-" + Guid.NewGuid().ToString("N"));
        Application.persistentDataPath = folder;
        try
        {
            RunLuaFile("fog.lua", 200);

            Assert.True(PlayerLoopRunner.QuitRequested);
            Assert.Equal("fogged\t1.0\t1.0\t0.0", LuaLines[0]);
            string[] faded = LuaLines[1].Split('\t');
            Assert.Equal(new[] { "faded", "0.0", "0.0" }, new[] { faded[0], faded[2], faded[3] });
            // The second field is a frame number, and the end of the fade must land between frames
            // 60 and 80.
            Assert.InRange(int.Parse(faded[1]), 60, 80);
            var png = new Texture2D(1, 1);
            // LoadImage returning true shows the saved file decodes as an image, and it must be 4
            // by 2.
            Assert.True(png.LoadImage(File.ReadAllBytes(Path.Combine(folder, "fog.png"))));
            Assert.Equal((4, 2), (png.width, png.height));
        }
        finally
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }
    }

    [Fact]
    public void FogOnAnInactiveObjectCallsBackAtOnce()
    {
        // The object is deactivated before PlayFogAnim, so the callback must already have run when
        // the chunk returns `called`.
        object[] results = Lua(@"
            local go = CS.UnityEngine.GameObject('fog')
            go:AddComponent(typeof(CS.UnityEngine.MeshRenderer)).sharedMaterial = CS.UnityEngine.Material(CS.UnityEngine.Shader.Find('Fog'))
            local fog = go:AddComponent(typeof(CS.FensaVio.FogController))
            fog:InitData(2, 2, 10, 1)
            fog:InitFog({0})
            go:SetActive(false)
            local called = false
            fog:PlayFogAnim(function() called = true end)
            return called");

        Assert.Equal(true, results[0]);
    }

    [Fact]
    public void ASecondFogFadeStopsTheFirst()
    {
        // The environment stays open while frames are stepped, so the Lua callbacks stay callable
        // and `calls` stays readable.
        using (var env = new LuaEnv())
        {
            env.DoString(@"
                calls = ''
                local go = CS.UnityEngine.GameObject('fog')
                go:AddComponent(typeof(CS.UnityEngine.MeshRenderer)).sharedMaterial = CS.UnityEngine.Material(CS.UnityEngine.Shader.Find('Fog'))
                local fog = go:AddComponent(typeof(CS.FensaVio.FogController))
                fog.disappearCurve = CS.UnityEngine.AnimationCurve(CS.UnityEngine.Keyframe(0, 1), CS.UnityEngine.Keyframe(1, 0))
                fog:InitData(2, 2, 10, 1)
                fog:InitFog({0})
                fog:PlayFogAnim(function() calls = calls .. 'first' end)
                fog:PlayFogAnim(function() calls = calls .. 'second' end)");
            for (int i = 0; i < 80; i++)
            {
                PlayerLoopRunner.Step();
            }

            // Only "second" may appear: the first fade is replaced and its callback never runs.
            Assert.Equal("second", env.Global.Get<string>("calls"));
        }
    }

    [Fact]
    public void SpineEventReachesLuaThroughSpineManager()
    {
        RunLuaFile("spine.lua", 100);

        Assert.True(PlayerLoopRunner.QuitRequested);
        Assert.Equal(2, LuaLines.Length);
        Assert.StartsWith("event\thit\ttrue\t", LuaLines[0]);
        // The fourth field of the event line is the frame on which the Spine event fired, expected
        // from 16 to 18.
        Assert.InRange(int.Parse(LuaLines[0].Split('\t')[3]), 16, 18);
        Assert.Equal("complete\tattack\ttrue", LuaLines[1]);
    }

    [Fact]
    public void LuaTableStandsInForAnIEnumerator()
    {
        using (var env = new LuaEnv())
        {
            // The Lua table defines only MoveNext and is passed where StartCoroutine expects an
            // IEnumerator.
            env.DoString(@"
                steps = 0
                local routine = {}
                function routine:MoveNext() steps = steps + 1 return steps < 3 end
                CS.UnityEngine.GameObject('runner'):AddComponent(typeof(CS.FensaVio.SpineManager)):StartCoroutine(routine)");
            // StartCoroutine calls MoveNext once at once, so steps is already 1.
            Assert.Equal(1, env.Global.Get<int>("steps"));

            PlayerLoopRunner.Step();
            PlayerLoopRunner.Step();
            PlayerLoopRunner.Step();

            // Steps go 1, 2, 3. MoveNext returns false at 3, so the third Step makes no further
            // call and the count stays at 3.
            Assert.Equal(3, env.Global.Get<int>("steps"));
        }
    }
}
