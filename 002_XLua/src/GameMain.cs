using System.IO;
using System.Reflection;
using UnityEngine;
using XLua;

/// <summary>
/// The game's bootstrap: loads the hot-update assembly and calls its entry, as the game's loader does,
/// then runs the game's Lua in a LuaEnv that it ticks each frame.
/// </summary>
public class GameMain : MonoBehaviour
{
    /// <summary>The Lua file run on the first frame; the host sets it from its command line.</summary>
    public string luaFile;

    private LuaEnv luaEnv;

    void Awake()
    {
        Assembly hotUpdate = Assembly.Load("ScriptsHot");
        hotUpdate.GetType("HotScriptEntry").GetMethod("Entry").Invoke(null, null);
        luaEnv = new LuaEnv();
    }

    void Start()
    {
        if (!string.IsNullOrEmpty(luaFile))
        {
            luaEnv.DoString(File.ReadAllText(luaFile), "@" + luaFile);
        }
    }

    void Update()
    {
        luaEnv.Tick();
    }

    void OnDestroy()
    {
        luaEnv.Dispose();
    }
}
