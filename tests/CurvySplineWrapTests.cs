/*
 * Runs Lua against the xLua wrapper for CurvySpline. A scripted scene run checks the text that
 * building, querying and editing a spline produce, and that the spline is initialized one frame
 * later. The data-driven cases check that each call reaches the intended overload, and that
 * argument lists no overload fits come back as Lua errors. Each case runs after the shared
 * prelude, in its own LuaEnv, on a fresh linear spline.
 */
using System;
using System.IO;
using System.Linq;
using FluffyUnderware.Curvy;
using UnityEngine;
using XLua;
using XLua.CSObjectWrap;
using Xunit;

public class CurvySplineWrapTests : LuaSceneTest
{
    // A linear spline through (0,0,0), (10,0,0), (10,0,10): two segments, 20 long. S joins its arguments as strings.
    private const string Prelude = @"
local Vector3, Space, Curvy = CS.UnityEngine.Vector3, CS.UnityEngine.Space, CS.FluffyUnderware.Curvy
local function S(...) local t = {} for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end return table.concat(t, ' ') end
local spline = Curvy.CurvySpline.Create()
spline.Interpolation = Curvy.CurvyInterpolation.Linear
spline:Add(Vector3(0, 0, 0), Vector3(10, 0, 0), Vector3(10, 0, 10))
";

    /// <summary>
    /// Hides the base helper. Each call builds a new LuaEnv, runs the prelude plus the chunk,
    /// disposes the environment and returns only the chunk's first return value, so no Lua globals
    /// carry over between cases.
    /// </summary>
    private static new object Lua(string chunk)
    {
        using (var env = new LuaEnv())
        {
            return env.DoString(Prelude + chunk)[0];
        }
    }

    [Fact]
    public void LuaBuildsQueriesAndEditsASpline()
    {
        // The script writes the tab-separated lines gathered in LuaLines and asks the player loop
        // to quit, as checked next.
        RunLuaFile("curvy.lua", 10);

        Assert.True(PlayerLoopRunner.QuitRequested);
        Assert.Equal(new[]
        {
            "built\t4\t3\t30.000\t4\tfalse",
            "middle\t(10.00, 0.00, 5.00)\t(0.00, 0.00, 1.00)",
            "nearest\t0.467\t(10.00, 0.00, 4.00)",
            "segment\t1\t15.000",
            "inserted\t1\t5\t34.142\t5",
            "deleted\t4\t30.000",
            "closed\t4\t40.000\t(10.00, 0.00, 10.00)",
            "catmull-rom\t(10.00, 0.00, 0.00)\t42.033",
            "wrong\tfalse\tinvalid arguments to FluffyUnderware.Curvy.CurvySpline.Interpolate!",
        }, LuaLines);
        // The next frame starts the spline Lua made.
        PlayerLoopRunner.Step();
        Assert.True(GameObject.Find("Curvy Spline").GetComponent<CurvySpline>().IsInitialized);
    }

    /// <summary>
    /// Worked values on the prelude's 20-long spline: ClampDistance(25) with Loop wraps to 25 − 20
    /// = 5. TF 0.75 is 15 along, at (10,0,5) heading +z. Closing adds a 14.142 segment from
    /// (10,0,10) back to the origin, giving 3 segments and 34.142. TF 1.25 clamps onto the last
    /// segment but loops to 0.25 on the first. Closed = 0 reads true because 0 is truthy in Lua.
    /// Space.World takes off the moved position (0,5,0), so the point lands at local (0,0,20).
    /// </summary>
    [Theory]
    [InlineData("local a = spline:Add(2) return S(a.Length, spline.ControlPointCount)", "2 5")]
    [InlineData("spline.transform.position = Vector3(0, 5, 0) return S(spline:Add(Vector3(0, 5, 20), Space.World).transform.localPosition)", "(0.00, 0.00, 20.00)")]
    [InlineData("return S(spline:InsertAfter(spline[0], false).transform.localPosition, spline:GetControlPointIndex(spline[2]))", "(5.00, 0.00, 0.00) 2")]
    [InlineData("return S(spline:InsertBefore(spline[0], Vector3(-5, 0, 0)).transform.localPosition)", "(-5.00, 0.00, 0.00)")]
    [InlineData("return S(spline:TFToSegment(1.25) == spline[1], spline:TFToSegment(1.25, Curvy.CurvyClamping.Loop) == spline[0])", "true true")]
    [InlineData("return S(spline:ClampDistance(25, 0, Curvy.CurvyClamping.Loop))", "5.0 0")]
    [InlineData("return string.format('%.2f %.2f', spline:GetNearestPointTF(Vector3(0, 0, 1), Space.Self), spline:GetNearestPointTF(Vector3(0, 0, 1), 1, 1))", "0.00 0.55")]
    [InlineData("return S(spline:GetNearestPointTF(Vector3(0, 0, 1), 1) == spline:GetNearestPointTF(Vector3(0, 0, 1), Space.Self))", "true")]
    [InlineData("spline.Closed = 0 return S(spline.Closed)", "true")]
    [InlineData("return S(spline:InterpolateAndGetTangent(0.75))", "(10.00, 0.00, 5.00) (0.00, 0.00, 1.00)")]
    [InlineData("return S(spline:IsPlanar()) .. ' ' .. S(spline:IsPlanar(Curvy.CurvyPlane.XY))", "true false true false false")]
    [InlineData("spline:SetFromString('Closed=true') return S(spline.Closed, spline.Count, string.format('%.3f', spline.Length))", "true 3 34.142")]
    [InlineData("local n = 0 spline.OnInitialized:AddListener(function() n = n + 1 end) spline:Start() spline:Start() return S(spline.IsInitialized, n)", "true 1")]
    [InlineData("return S(spline.CacheSize == Curvy.CurvySpline.CalculateCacheSize(spline.Count, spline.CacheDensity, spline.MaxPointsPerUnit))", "true")]
    [InlineData("local a, b = Curvy.CurvySpline.Create(), Curvy.CurvySpline.Create() a.name, b.name = 'A', 'B' return S(a:CompareTo(b), b:CompareTo(a))", "-1 1")]
    public void OverloadsAreChosenByArgumentCountAndType(string chunk, string expected)
    {
        Assert.Equal(expected, Lua(chunk));
    }

    /// <summary>
    /// Argument lists no overload accepts raise the wrapper's "invalid arguments" error. Calls that
    /// reach C# and throw surface as "c# exception:" followed by the exception type, as the dot
    /// call with a nil self does.
    /// </summary>
    [Theory]
    [InlineData("spline:Interpolate(0.5, 'world')", "invalid arguments to FluffyUnderware.Curvy.CurvySpline.Interpolate!")]
    [InlineData("spline:GetOrientationFast(0.5, nil)", "invalid arguments to FluffyUnderware.Curvy.CurvySpline.GetOrientationFast!")]
    [InlineData("spline:SetPivot(1, 2, 3, 'yes')", "invalid arguments to FluffyUnderware.Curvy.CurvySpline.SetPivot!")]
    [InlineData("spline:Delete()", "invalid arguments to FluffyUnderware.Curvy.CurvySpline.Delete!")]
    [InlineData("spline:SetFromString('Nope=1')", "c# exception:System.MissingMemberException")]
    [InlineData("spline.Interpolate(nil, 0.5)", "c# exception:System.NullReferenceException")]
    [InlineData("spline:MoveControlPoints(0, 5, spline[0])", "c# exception:System.ArgumentException")]
    public void WrongArgumentsRaiseTheWrappersLuaError(string chunk, string error)
    {
        // The Lua error reaches C# as a LuaException whose message must hold the expected text.
        LuaException e = Assert.Throws<LuaException>(() => Lua(chunk));
        Assert.Contains(error, e.Message);
    }
}
