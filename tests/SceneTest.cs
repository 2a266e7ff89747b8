using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene at time zero and can read what was logged.</summary>
public abstract class SceneTest : IDisposable
{
    protected readonly List<(string text, LogType type)> Logged = new List<(string, LogType)>();

    protected SceneTest()
    {
        PlayerLoopRunner.Reset();
        Application.logMessageReceived += OnLog;
    }

    private void OnLog(string condition, string stackTrace, LogType type) => Logged.Add((condition, type));

    public virtual void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        PlayerLoopRunner.Reset();
    }
}
