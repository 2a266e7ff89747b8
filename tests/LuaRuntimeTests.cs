using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using XLua;
using XLua.CSObjectWrap;
using Xunit;

public class LuaRuntimeTests : LuaSceneTest
{
    [Fact]
    public void LuaReadsAndWritesValueTypesAndAnArrayElement()
    {
        RunLuaFile("marshal.lua", 10);

        Assert.True(PlayerLoopRunner.QuitRequested);
        Assert.Equal(1, Time.frameCount);
        Assert.Equal(new[]
        {
            "position\t(1.00, 2.00, 3.00)\t(10.00, 2.00, 3.00)",
            "from table\t(4.00, 5.00, 6.00)",
            "color\t0.5\t0.5",
            "rotation\t90.00 0.7071",
            "array\t3\t(0.00, 0.00, 0.00)\t(7.00, 8.00, 9.00)\t(8.00, 9.00, 10.00)",
        }, LuaLines.Take(5).ToArray());
        Assert.StartsWith("bad value\tfalse\t", LuaLines[5]);
        Assert.EndsWith("marshal.lua:27: invalid value for UnityEngine.Transform.position", LuaLines[5]);
        Assert.Equal(new Vector3(4, 5, 6), GameObject.Find("marshal").transform.position);
    }

    [Fact]
    public void LuaBuildsALandAreaMapPaintsAreasAndReadsColourIdsBack()
    {
        RunLuaFile("landarea.lua", 10);

        Assert.Equal(new[] { "colour ids\t1\t2\t0" }, LuaLines);
        LandAreaMgr map = GameObject.Find("LandArea").GetComponent<LandAreaMgr>();
        Assert.Equal(16, map.PaintData.Count(id => id == 1));
        Assert.Equal(9, map.PaintData.Count(id => id == 2));
    }

    [Fact]
    public void FogFadeCallsLuaBackWhenItEnds()
    {
        string folder = Path.Combine(Path.GetTempPath(), "fog-" + Guid.NewGuid().ToString("N"));
        Application.persistentDataPath = folder;
        try
        {
            RunLuaFile("fog.lua", 200);

            Assert.True(PlayerLoopRunner.QuitRequested);
            Assert.Equal("fogged\t1.0\t1.0\t0.0", LuaLines[0]);
            string[] faded = LuaLines[1].Split('\t');
            Assert.Equal(new[] { "faded", "0.0", "0.0" }, new[] { faded[0], faded[2], faded[3] });
            Assert.InRange(int.Parse(faded[1]), 60, 80);
            var png = new Texture2D(1, 1);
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
    public void SpineEventReachesLuaThroughSpineManager()
    {
        RunLuaFile("spine.lua", 100);

        Assert.True(PlayerLoopRunner.QuitRequested);
        Assert.Equal(2, LuaLines.Length);
        Assert.StartsWith("event\thit\ttrue\t", LuaLines[0]);
        Assert.InRange(int.Parse(LuaLines[0].Split('\t')[3]), 16, 18);
        Assert.Equal("complete\tattack\ttrue", LuaLines[1]);
    }

    [Fact]
    public void LuaTableStandsInForAnIEnumerator()
    {
        using (var env = new LuaEnv())
        {
            env.DoString(@"
                steps = 0
                local routine = {}
                function routine:MoveNext() steps = steps + 1 return steps < 3 end
                CS.UnityEngine.GameObject('runner'):AddComponent(typeof(CS.FensaVio.SpineManager)):StartCoroutine(routine)");
            Assert.Equal(1, env.Global.Get<int>("steps"));

            PlayerLoopRunner.Step();
            PlayerLoopRunner.Step();
            PlayerLoopRunner.Step();

            Assert.Equal(3, env.Global.Get<int>("steps"));
        }
    }

    [Theory]
    [InlineData("CS.UnityEngine.GameObject('g'):SetActive('yes')", "invalid arguments to UnityEngine.GameObject.SetActive!")]
    [InlineData("CS.UnityEngine.GameObject('g').name = 5", "invalid value for UnityEngine.GameObject.name")]
    [InlineData("CS.UnityEngine.GameObject.Find()", "invalid arguments to UnityEngine.GameObject.Find!")]
    [InlineData("CS.System.Array.CreateInstance(typeof(CS.UnityEngine.Vector3), 1)[0] = 'x'", "c# exception:System.NullReferenceException")]
    [InlineData("return CS.System.Array.CreateInstance(typeof(CS.UnityEngine.Vector3), 1)[1]", "c# exception:System.IndexOutOfRangeException")]
    [InlineData("CS.UnityEngine.Vector3.one.y = 'up'", "invalid value for UnityEngine.Vector3.y")]
    public void WrongArgumentsRaiseALuaErrorThatLuaCatches(string call, string message)
    {
        object[] results = Lua("return pcall(function() " + call + " end)");

        Assert.Equal(false, results[0]);
        Assert.Contains(message, (string)results[1]);
    }

    [Theory]
    [InlineData("error('boom')", "boom")]
    [InlineData("return 1 +", "unexpected symbol near <eof>")]
    [InlineData("CS.UnityEngine.GameObject('g'):SetActive()", "invalid arguments to UnityEngine.GameObject.SetActive!")]
    public void AnUncaughtLuaErrorComesToCSharpAsALuaException(string chunk, string message)
    {
        Assert.Contains(message, Assert.Throws<LuaException>(() => Lua(chunk)).Message);
    }

    [Theory]
    [InlineData("return CS.UnityEngine.Mathf.Max(1.5, 1)", 1.5)]
    [InlineData("local ok, n = CS.System.Int32.TryParse('42') return n", 42L)]
    [InlineData("return CS.System.String.Join(',', {'a', 'b'}) .. CS.System.String.Join(',', 'c', 'd')", "a,bc,d")]
    [InlineData("local g = CS.UnityEngine.GameObject('g') return g == g.transform.gameObject", true)]
    [InlineData("local v = CS.UnityEngine.Vector3(1, 2, 3) local w = v w.x = 5 return v.x", 5.0)]
    [InlineData("return CS.FairyGUI.BlendMode.__CastFrom(2) == CS.FairyGUI.BlendMode.Add", true)]
    [InlineData("return CS.UnityEngine.Color.red == CS.UnityEngine.Color(1, 0, 0, 1)", true)]
    public void ValuesCrossBetweenLuaAndCSharp(string chunk, object expected)
    {
        Assert.Equal(expected, Lua(chunk)[0]);
    }

    [Fact]
    public void EnumValuesWorkInEachNewEnvironment()
    {
        const string chunk = "return CS.FairyGUI.BlendMode.__CastFrom('Add') == CS.FairyGUI.BlendMode.Add, CS.FairyGUI.BlendMode.Add:ToString()";

        Assert.Equal(new object[] { true, "Add" }, Lua(chunk));
        Assert.Equal(new object[] { true, "Add" }, Lua(chunk));
    }

    [Fact]
    public void LuaFunctionsAddAndRemoveThemselvesOnCSharpEvents()
    {
        object[] results = Lua(@"
            local state = CS.Spine.AnimationState()
            local hits = 0
            local function onEvent(entry, e) hits = hits + 1 end
            local anim = CS.Spine.Animation('a', 1, {CS.Spine.Event(0.1, CS.Spine.EventData('x'))})
            state:Event('+', onEvent)
            state:SetAnimation(0, anim, false)
            state:Update(0.5)
            state:Event('-', onEvent)
            state:SetAnimation(0, anim, false)
            state:Update(0.5)
            return hits");

        Assert.Equal(1L, results[0]);
    }
}
