/*
 * Tests the hot-update download queue, DynamicRes's hand-off to the Lua hooks,
 * DynamicGameobjectCreater and VersionCode against a LoopbackServer on 127.0.0.1. Each test
 * instance points Application.persistentDataPath at a fresh temp folder and clears the manager's
 * singleton; Dispose restores the path, clears the hooks and deletes the folder. Frames are driven
 * through StepUntil, which polls a condition so HTTP work can finish between frames. The server
 * answers deterministically, sends 404 for "missing" paths and stalls "hold" paths mid-body until
 * a test releases them, so tests can see request order and how many ran at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using HotUpdate;
using UnityEngine;
using Xunit;

public class DownloadTests : SceneTest
{
    /// <summary>
    /// One server per test instance, disposed with it.
    /// </summary>
    private readonly LoopbackServer server = new LoopbackServer();
    /// <summary>
    /// A fresh folder per test instance, so a file left by one test can't satisfy another test's
    /// File.Exists check.
    /// </summary>
    private readonly string docs = Path.Combine(Path.GetTempPath(), "docs-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Kept so Dispose can put the process-wide data path back.
    /// </summary>
    private readonly string savedDocs = Application.persistentDataPath;
    /// <summary>
    /// Records each callback handed to the undo hook. progressed counts progress callbacks. Both
    /// are read by the Creater tests.
    /// </summary>
    private readonly List<Action> undone = new List<Action>();
    private int progressed;

    public DownloadTests()
    {
        // Downloads with a target file are written under persistentDataPath, as the reads through
        // Doc show, so pointing it at docs keeps them in the temp folder.
        Application.persistentDataPath = docs;
        // Clear swaps in a new DownloadTaskMgr.Ins, as the Clear test checks, so no task queued by
        // an earlier test runs here.
        DownloadTaskMgr.Clear();
    }

    public override void Dispose()
    {
        base.Dispose();
        server.Dispose();
        // Cleared again once the server is down. The static Lua hooks are reset because they
        // capture this instance's server and lists.
        DownloadTaskMgr.Clear();
        DynamicRes.trygetluafunc = null;
        DynamicRes.undoluafunc = null;
        Application.persistentDataPath = savedDocs;
        if (Directory.Exists(docs))
        {
            Directory.Delete(docs, true);
        }
    }

    private string Doc(string file) => Path.Combine(docs, file);

    private bool Warned(string text) => Logged.Any(l => l.type == LogType.Warning && l.text.Contains(text));

    /// <summary>Runs frames as the host does until done, at most 10 s; a longer frame (stepped with a little real time
    /// between frames for the server) lets game time outrun the wall clock.</summary>
    private static void StepUntil(Func<bool> done, float deltaTime = PlayerLoopRunner.DefaultDeltaTime)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.Elapsed < TimeSpan.FromSeconds(10))
        {
            // With the default delta a normal frame is run. A longer delta is stepped explicitly,
            // with a 5 ms sleep so the server threads make progress while game time races ahead;
            // this is how a held download reaches the slow-download warning.
            if (deltaTime == PlayerLoopRunner.DefaultDeltaTime)
            {
                PlayerLoopRunner.Run(1);
            }
            else
            {
                PlayerLoopRunner.Step(deltaTime);
                Thread.Sleep(5);
            }
        }
        // Also reached after the 10 s limit, so a condition that never came true fails the test
        // here.
        Assert.True(done());
    }

    /// <summary>The hooks as the game's Lua sets them: each name's prefab to the download queue, into the document folder.</summary>
    private void SetLuaHooks(string prefix = "")
    {
        // Maps each finish callback to its URL so the undo hook can find the task to delete.
        // Because it is keyed by callback, names sharing one callback keep only the last name's
        // URL.
        var urls = new Dictionary<Action, string>();
        DynamicRes.trygetluafunc = (names, fcb, pcb, doCb) =>
        {
            foreach (string name in names)
            {
                urls[fcb] = server.Url(prefix + name + ".prefab");
                // The progress callback is wrapped so that progressed counts each call before the
                // caller's own callback runs.
                DownloadTaskMgr.Ins.AddTask(urls[fcb], fcb, () => { progressed++; pcb(); }, name + ".prefab");
            }
        };
        DynamicRes.undoluafunc = cb =>
        {
            undone.Add(cb);
            DownloadTaskMgr.Ins.DelTask(urls[cb], cb);
        };
    }

    private static GameObject Creater(string url)
    {
        var holder = new GameObject("Holder");
        // The holder stays inactive while the component is added, so object_url is already set
        // when the component first runs on activation.
        holder.SetActive(false);
        holder.transform.position = new Vector3(5, 0, 0);
        holder.AddComponent<DynamicGameobjectCreater>().object_url = url;
        holder.SetActive(true);
        return holder;
    }

    [Fact]
    public void DownloadsWriteTheirFilesRunEachCallbackOnceAndWarnOnFailures()
    {
        int a = 0, b = 0, failed = 0;
        string aFileAtCallback = null;
        // Reading the file inside the callback shows it is already written when the callback runs.
        Action onA = () => { a++; aFileAtCallback = File.ReadAllText(Doc("dl/a.bin")); };
        DownloadTaskMgr mgr = DownloadTaskMgr.Ins;
        // The same URL is added three times: onA twice, once with a file, and once with a throwing
        // callback. a ending at 1 shows the duplicate callback runs once and the throw does not
        // stop the others.
        mgr.AddTask(server.Url("a"), onA, null, "dl/a.bin");
        mgr.AddTask(server.Url("a"), onA);
        mgr.AddTask(server.Url("a"), () => throw new InvalidOperationException());
        mgr.AddTask(server.Url("b"), () => b++, null, "dl/b.bin");
        mgr.AddTask(server.Url("missing"), () => failed++, null, "dl/missing.bin");
        mgr.AddTask(server.Url("hold"), () => failed++, null, "dl/hold.bin");
        // Starting and stopping a listener yields a port nothing listens on, so that request is
        // refused.
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        string refused = $"http://127.0.0.1:{((IPEndPoint)closed.LocalEndpoint).Port}/a";
        closed.Stop();
        mgr.AddTask(refused, () => failed++, null, "dl/refused.bin");

        StepUntil(() => a == 1 && b == 1 && Warned("missing") && Warned(refused));
        // The held path never completes by itself, so only long game-time frames make the manager
        // give up with "slow download".
        StepUntil(() => Warned("hold"), 1f);

        // failed stays 0 because failure callbacks are not called; failures only warn and leave no
        // file.
        Assert.Equal((1, 1, 0), (a, b, failed));
        Assert.Equal("a body", aFileAtCallback);
        Assert.Equal("b body", File.ReadAllText(Doc("dl/b.bin")));
        Assert.False(File.Exists(Doc("dl/missing.bin")) || File.Exists(Doc("dl/hold.bin")) || File.Exists(Doc("dl/refused.bin")));
        // Sorted ordinally for a fixed order. The refused warning is left out since its reason
        // text comes from the OS.
        Assert.Equal(
            new[] { $"download failed: {server.Url("hold")} reason: slow download", $"download failed: {server.Url("missing")} reason: HTTP/1.1 404 Not Found" },
            Logged.Where(l => l.type == LogType.Warning && !l.text.Contains(refused)).Select(l => l.text).OrderBy(t => t, StringComparer.Ordinal));
    }

    [Fact]
    public void QueueRunsThreeAtOnceNormalTasksBeforeDynaSilNewestFirst()
    {
        DownloadTaskMgr mgr = DownloadTaskMgr.Ins;
        // These three held downloads fill every running slot, so the four tasks added next wait in
        // the queue.
        foreach (string path in new[] { "hold1", "hold2", "hold3" })
        {
            mgr.AddTask(server.Url(path), () => { });
        }
        // The fifth argument marks d1 and d2 as DynaSil tasks.
        mgr.AddTask(server.Url("hold/d1"), () => { }, null, null, true);
        mgr.AddTask(server.Url("hold/n1"), () => { });
        mgr.AddTask(server.Url("hold/n2"), () => { });
        mgr.AddTask(server.Url("hold/d2"), () => { }, null, null, true);

        StepUntil(() => server.Requests.Length == 3);
        // Each Release lets one held download finish, which frees a slot for exactly one queued
        // task. The request order below is therefore the order in which the queue hands tasks out.
        for (int i = 4; i <= 7; i++)
        {
            server.Release.Release();
            StepUntil(() => server.Requests.Length == i);
        }

        // Normal tasks come first, newest first (n2 before n1), then DynaSil tasks the same way
        // (d2 before d1). MostHeld being 3 shows no more than three ran at once.
        Assert.Equal(new[] { "hold/n2", "hold/n1", "hold/d2", "hold/d1" }, server.Requests.Skip(3));
        Assert.Equal(3, server.MostHeld);
    }

    [Fact]
    public void TaskLeftWithoutCallbacksByDelTaskEndsWithoutARequest()
    {
        int done = 0;
        Action late = () => done += 100;
        DownloadTaskMgr mgr = DownloadTaskMgr.Ins;
        foreach (string path in new[] { "hold1", "hold2", "hold3" })
        {
            mgr.AddTask(server.Url(path), () => done++);
        }
        mgr.AddTask(server.Url("hold/late"), late, null, "late.bin");
        // DelTask removes the only callback of the queued task, so when a slot frees it ends
        // without a request or a file.
        mgr.DelTask(server.Url("hold/late"), late);

        server.Release.Release(3);
        StepUntil(() => done == 3);
        int frames = 0;
        // Twenty extra frames give the emptied task a chance to start before the counts are
        // checked.
        StepUntil(() => ++frames >= 20);

        Assert.Equal(3, server.Requests.Length);
        Assert.False(File.Exists(Doc("late.bin")));
    }

    [Fact]
    public void ClearDropsQueuedTasksWhileRunningDownloadsStillCallBack()
    {
        int ran = 0, dropped = 0;
        DownloadTaskMgr old = DownloadTaskMgr.Ins;
        foreach (string path in new[] { "hold1", "hold2", "hold3" })
        {
            old.AddTask(server.Url(path), () => ran++);
        }
        old.AddTask(server.Url("dropped"), () => dropped++);

        // Clear runs while three downloads are running and one waits. The waiting task is dropped
        // and never requested, the running ones still call back, and a new manager instance takes
        // later tasks.
        DownloadTaskMgr.Clear();
        server.Release.Release(3);
        StepUntil(() => ran == 3);
        DownloadTaskMgr.Ins.AddTask(server.Url("after"), () => ran++);
        StepUntil(() => ran == 4);

        Assert.NotSame(old, DownloadTaskMgr.Ins);
        Assert.DoesNotContain(Logged, l => l.type == LogType.Exception);
        Assert.Equal(0, dropped);
        Assert.DoesNotContain("dropped", server.Requests);
    }

    [Fact]
    public void DynamicResHandsItsFilesToTheLuaHooksOnceTheyAreSet()
    {
        int got = 0;
        Action cb = () => got++;
        // Called before any Lua hook is set. This Undo must not reach the undo hook installed
        // later, as the empty undone list shows.
        DynamicRes.Ins.TryGetFile("a", cb, cb, true);
        DynamicRes.Ins.Undo(cb);

        SetLuaHooks();
        DynamicRes.Ins.TryGetFiles(new[] { "a", "b" }, cb, () => { }, true);
        StepUntil(() => got == 2);

        // Prefab paths are served as "{}", the server's empty prefab.
        Assert.Equal("{}", File.ReadAllText(Doc("b.prefab")));
        Assert.Empty(undone);
    }

    [Fact]
    public void CreaterInstantiatesAPrefabOnlyTheServerHoldsUnderItselfAtItsOrigin()
    {
        SetLuaHooks();
        // RemoteOnly exists only on the server, so the child proves the prefab came through the
        // download. The missing one only warns.
        GameObject holder = Creater("Fx/RemoteOnly");
        Creater("Fx/missing");

        StepUntil(() => holder.transform.childCount == 1 && Warned("missing"));

        Transform remote = holder.transform.GetChild(0);
        Assert.Equal("RemoteOnly(Clone)", remote.name);
        // The clone sits at the holder's world position (5,0,0) with unit scale.
        Assert.Equal((new Vector3(5, 0, 0), Vector3.one), (remote.position, remote.localScale));
    }

    [Fact]
    public void CreaterDestroyedWhileDownloadingUndoesItsRequest()
    {
        // The prefix makes both creaters ask for a held path, so the download stays open while
        // they are destroyed.
        SetLuaHooks("hold/");
        GameObject holder = Creater("Fx/Boom");
        GameObject early = Creater("Fx/Boom");
        // Both creaters ask for the same prefab, yet one request reaches the server.
        StepUntil(() => server.Requests.Length == 1);
        // Each destroyed creater goes through the undo hook, one before and one after progress was
        // reported. undone therefore ends at 2, and no clone appears once the held file lands.
        UnityEngine.Object.Destroy(early);
        StepUntil(() => progressed > 0, 1f);

        UnityEngine.Object.Destroy(holder);
        PlayerLoopRunner.Step();
        server.Release.Release();
        StepUntil(() => File.Exists(Doc("Fx/Boom.prefab")));

        Assert.Equal(2, undone.Count);
        Assert.Null(GameObject.Find("Boom(Clone)"));
    }

    [Theory]
    [InlineData("Assets/BundleResources/Fx/Boom.prefab", "Fx/Boom")]
    [InlineData("Fx/Boom", "Fx/Boom")]
    [InlineData(null, null)]
    public void OnValidateTrimsTheUrlToABundlePath(string url, string trimmed)
    {
        // For these inputs OnValidate strips the bundle folder prefix and the extension; an
        // already trimmed path and null stay as they are.
        var creater = new GameObject("Holder").AddComponent<DynamicGameobjectCreater>();
        creater.object_url = url;

        PlayerLoopRunner.SendToAll("OnValidate");

        Assert.Equal(trimmed, creater.object_url);
    }

    [Theory]
    [InlineData("2.5", 2, 5, 0)]
    [InlineData("2.x.3", 2, 0, 3)]
    [InlineData("10.20.30", 10, 20, 30)]
    public void VersionCodeParsesEachPartOrKeepsItsDefault(string code, int a, int b, int c)
    {
        // "2.5" gives 2, 5 and a default 0. "2.x.3" keeps 0 for the part it can't parse. ToString
        // returns the text given, and SubCode returns the middle part.
        var v = new VersionCode(Encoding.UTF8.GetBytes(code));

        Assert.Equal((code, a, b, c, b, false), (v.ToString(), v.a, v.b, v.c, v.SubCode(), v.IsNull()));
        Assert.True(new VersionCode((byte[])null).IsNull());
    }

    [Theory]
    [InlineData("1.2.3", "1.2.3", true)]
    [InlineData("2.0.0", "1.9.9", true)]
    [InlineData("0.9.9", "1.0.0", false)]
    [InlineData("1.3.0", "1.2.9", true)]
    [InlineData("1.1.9", "1.2.0", false)]
    [InlineData("1.2.4", "1.2.3", true)]
    [InlineData("1.2.2", "1.2.3", false)]
    public void VersionCodeReachComparesPartByPart(string mine, string other, bool reached)
    {
        // Reach is true when mine is at least other, decided by the first part that differs. 1.3.0
        // reaches 1.2.9 because 3 > 2 settles it before 0 < 9 is looked at.
        var v = new VersionCode(Encoding.UTF8.GetBytes(mine));

        Assert.Equal(reached, v.Reach(new VersionCode(Encoding.UTF8.GetBytes(other))));
    }
}

/// <summary>
/// A loopback HTTP server on a free port: each path is served with "path body" (a .prefab path with an empty prefab),
/// a path holding "missing" as a 404, and a path starting with "hold" sends half its body, then waits for Release
/// (at most 10 s, or until disposed).
/// </summary>
internal sealed class LoopbackServer : IDisposable
{
    /// <summary>
    /// Port 0 lets the OS choose a free port, which Url reads back.
    /// </summary>
    private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    private readonly CancellationTokenSource stop = new CancellationTokenSource();
    private readonly List<string> requests = new List<string>();
    /// <summary>
    /// Counts connections waiting for Release. It is guarded by the requests lock, together with
    /// MostHeld, its peak.
    /// </summary>
    private int held;

    /// <summary>
    /// Each count released lets one held connection send the rest of its body.
    /// </summary>
    public readonly SemaphoreSlim Release = new SemaphoreSlim(0);

    public int MostHeld { get; private set; }

    public LoopbackServer()
    {
        listener.Start();
        Task.Run(async () =>
        {
            try
            {
                while (true)
                {
                    // The loop ends when Dispose cancels the token or stops the listener; the
                    // exception that ends it is swallowed.
                    TcpClient client = await listener.AcceptTcpClientAsync(stop.Token);
                    // Each client is served on its own task, so a held connection doesn't block
                    // accepting the next one.
                    _ = Task.Run(() => Serve(client));
                }
            }
            catch (Exception)
            {
            }
        });
    }

    public string[] Requests
    {
        get
        {
            lock (requests)
            {
                return requests.ToArray();
            }
        }
    }

    public string Url(string path) => $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/{path}";

    private void Serve(TcpClient client)
    {
        using (client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                var reader = new StreamReader(stream);
                // From a request line such as "GET /hold1 HTTP/1.1", takes "hold1" without its
                // leading slash.
                string path = reader.ReadLine().Split(' ')[1].Substring(1);
                // Skips the headers up to the blank line. A null line at the end of the stream
                // also ends the loop, since the pattern fails on null.
                while (reader.ReadLine() is { Length: > 0 })
                {
                }
                byte[] body = Encoding.UTF8.GetBytes(path.EndsWith(".prefab") ? "{}" : path + " body");
                string status = path.Contains("missing") ? "404 Not Found" : "200 OK";
                // The full Content-Length is announced even when only half the body follows, so
                // the client sees an unfinished download.
                stream.Write(Encoding.ASCII.GetBytes($"HTTP/1.1 {status}\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n"));
                int half = path.StartsWith("hold") ? body.Length / 2 : body.Length;
                stream.Write(body, 0, half);
                // The path is recorded only after the first part of the body went out, so a test
                // waiting on Requests knows the request got this far.
                lock (requests)
                {
                    requests.Add(path);
                    // Counted as held only when half the body was withheld; MostHeld keeps the
                    // highest count seen.
                    MostHeld = Math.Max(MostHeld, half < body.Length ? ++held : held);
                }
                // Waits at most 10 s. On timeout the rest is never sent and the connection closes
                // short, and a cancelled wait throws into the catch below.
                if (half < body.Length && Release.Wait(TimeSpan.FromSeconds(10), stop.Token))
                {
                    lock (requests)
                    {
                        held--;
                    }
                    stream.Write(body, half, body.Length - half);
                }
            }
            catch (Exception)
            {
            }
        }
    }

    public void Dispose()
    {
        // Cancelling first wakes the held waits and ends the accept loop before the listener
        // stops.
        stop.Cancel();
        listener.Stop();
    }
}
