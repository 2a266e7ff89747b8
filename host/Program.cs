// The start: plays the engine's part. It creates an object holding GameMain and steps frames.
// Arguments: an optional Lua file for GameMain to run and an optional frame count, in either order.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    private const int DefaultFrames = 10;

    public static int Main(string[] args)
    {
        int frames = DefaultFrames;
        string luaFile = null;
        foreach (string arg in args)
        {
            if (int.TryParse(arg, out int n))
            {
                frames = n;
            }
            else
            {
                luaFile = Path.GetFullPath(arg);
            }
        }
        var main = new GameObject("GameMain", typeof(GameMain));
        main.GetComponent<GameMain>().luaFile = luaFile;
        PlayerLoopRunner.Run(frames);
        return 0;
    }
}
