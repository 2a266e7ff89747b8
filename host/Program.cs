// The start: plays the engine's part. It creates an object holding GameMain and steps frames.
using System;
using UnityEngine;

public static class Program
{
    private const int DefaultFrames = 10;

    public static int Main(string[] args)
    {
        int frames = args.Length > 0 && int.TryParse(args[0], out int n) ? n : DefaultFrames;
        new GameObject("GameMain", typeof(GameMain));
        PlayerLoopRunner.Run(frames);
        return 0;
    }
}
