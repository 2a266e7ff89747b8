using System;
using System.IO;
using System.Linq;
using UnityEngine;
using XLua;

/// <summary>A scene test that runs Lua as the program does and reads what Lua printed.</summary>
public abstract class LuaSceneTest : SceneTest
{
    protected string[] LuaLines => Logged.Select(l => l.text).Where(t => t.StartsWith("LUA: ")).Select(t => t.Substring(5)).ToArray();

    /// <summary>Runs a Lua file of tests/lua through GameMain, as the host does, until it quits or the frames run out.</summary>
    protected static void RunLuaFile(string file, int frames)
    {
        new GameObject("GameMain", typeof(GameMain)).GetComponent<GameMain>().luaFile = Path.Combine(AppContext.BaseDirectory, "lua", file);
        PlayerLoopRunner.Run(frames);
    }

    protected static object[] Lua(string chunk)
    {
        using (var env = new LuaEnv())
        {
            return env.DoString(chunk);
        }
    }
}
