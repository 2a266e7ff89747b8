/*
 * Checks xLua generated bindings from Lua. Script runs cover enum lookups, a wrapped class, and a
 * material fade awaited by a coroutine. Direct calls check that enum wrappers' __CastFrom turns
 * numbers and names into values and rejects anything else with the wrapper's own messages.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using XLua;
using Xunit;

public class GeneratedBindingsTests : LuaSceneTest
{
    [Fact]
    public void LuaReachesEnumsAndAWrappedClassThroughTheRegister()
    {
        RunLuaFile("bindings.lua", 10);

        // The first two lines are plain lookups. The third is a failed lookup whose message comes
        // from the AxisConstraint wrapper.
        Assert.Equal(new[] { "blend\tAdd\ttrue", "axis\tY\ttrue" }, LuaLines.Take(2).ToArray());
        Assert.StartsWith("bad axis\tfalse\t", LuaLines[2]);
        Assert.EndsWith("invalid string for DG.Tweening.AxisConstraint!", LuaLines[2]);
        Assert.Equal("zoom\ttrue\ttrue", LuaLines[3]);
    }

    [Fact]
    public void LuaFadesAMaterialAndACoroutineTableWaitsForTheEnd()
    {
        RunLuaFile("fade.lua", 60);

        // Made on frame 1, the tween moves from frame 2 on: 30 frames of 1/60 s end it on frame 31, and only
        // then is the alpha set; the coroutine sees it in the same frame.
        Assert.Equal(new[] { "faded\t31\t0.5\t0.20" }, LuaLines);
        Assert.True(PlayerLoopRunner.QuitRequested);
        Assert.Equal(0.2f, GameObject.Find("faded").GetComponent<MeshRenderer>().sharedMaterial.color.a, 4);
    }

    [Theory]
    [InlineData("FairyGUI.GPathPoint.CurveType", "'Straight'", "Straight")]
    [InlineData("FairyGUI.UIConfig.ConfigKey", "100", "PleaseSelect")]
    [InlineData("FairyGUI.UIConfig.ConfigKey", "'ModalLayerColor'", "ModalLayerColor")]
    [InlineData("DG.Tweening.Ease", "'OutQuad'", "OutQuad")]
    [InlineData("FairyGUI.RelationType", "'Size'", "Size")]
    [InlineData("FluffyUnderware.Curvy.CurvyClamping", "2", "PingPong")]
    public void EnumWrappersCastNumbersAndNames(string type, string value, string expected)
    {
        // A number is cast by value, as 2 gives PingPong and 100 gives PleaseSelect, and a string
        // is cast by member name.
        Assert.Equal(expected, Lua($"return CS.{type}.__CastFrom({value}):ToString()")[0]);
    }

    [Theory]
    [InlineData("FairyGUI.BlendMode", "'add'", "invalid string for FairyGUI.BlendMode!")]
    [InlineData("FairyGUI.UIConfig.ConfigKey", "'NoSuchKey'", "cast to FairyGUI.UIConfig+ConfigKey exception:System.ArgumentException")]
    [InlineData("DG.Tweening.Ease", "'Wobble'", "cast to DG.Tweening.Ease exception:System.ArgumentException")]
    [InlineData("DG.Tweening.Ease", "true", "invalid lua type for DG.Tweening.Ease! Expect number or string, got + LUA_TBOOLEAN")]
    [InlineData("FairyGUI.TweenPropType", "{}", "invalid lua type for FairyGUI.TweenPropType! Expect number or string, got + LUA_TTABLE")]
    public void EnumWrappersRaiseALuaErrorForOtherValues(string type, string value, string message)
    {
        // pcall turns the wrapper's error into the two values false and the message, instead of a
        // LuaException.
        object[] results = Lua($"return pcall(CS.{type}.__CastFrom, {value})");

        Assert.Equal(false, results[0]);
        Assert.Contains(message, (string)results[1]);
    }
}
