using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Battle;
using GP03.Scripts;
using Tools;
using UnityEngine;
using Xunit;
using ZalreLio.Runtime.Logics.Graphics.RenderModule.Light.LightMap.Base;
using ZalreLio.Runtime.Logics.Graphics.RenderModule.Light.LightMap.Data;
using ZalreLio.Runtime.Utils.Extensions;
using Mode = Tools.RuntimePrefabSpawner.DistributionMode;

public class SpawningTests : SceneTest
{
    private static readonly Vector3 Origin = new Vector3(100f, 5f, -50f);

    private static GameObject Prefab(string name) => Resources.Load<GameObject>("Test/" + name);

    /// <summary>A spawner at Origin with the given serialized settings and configs, as a scene holds it.</summary>
    private static RuntimePrefabSpawner Spawner(string settings, params PrefabConfig[] configs)
    {
        var go = new GameObject("Spawner");
        go.transform.position = Origin;
        var spawner = go.AddComponent<RuntimePrefabSpawner>();
        JsonUtility.FromJsonOverwrite(settings, spawner);
        Set(spawner, "prefabConfigs", configs.ToList());
        return spawner;
    }

    private static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    private static Transform[] Placed(Component spawner)
    {
        return Enumerable.Range(0, spawner.transform.childCount).Select(i => spawner.transform.GetChild(i)).ToArray();
    }

    private bool LoggedText(string text) => Logged.Any(l => l.text == text);

    private static List<Gizmos.Drawing> GizmosOf(string shape, Color color)
    {
        Gizmos.Drawn.Clear();
        PlayerLoopRunner.SendToAll("OnDrawGizmosSelected");
        return Gizmos.Drawn.Where(d => d.shape == shape && d.color == color).ToList();
    }

    [Theory]
    [InlineData(Mode.Uniform, true)]
    [InlineData(Mode.Clustered, false)]
    [InlineData(Mode.Noise, true)]
    [InlineData(Mode.Mixed, false)]
    public void SpawnerPlacesEachConfigInsideTheAreaKeepingItsDistance(Mode mode, bool coroutine)
    {
        UnityEngine.Random.InitState(7);
        var spawner = Spawner($"{{\"areaSize\":20,\"distributionMode\":{(int)mode},\"useCoroutineForSpawning\":{coroutine.ToString().ToLower()},\"clusterCount\":3,\"clusterRadius\":4}}",
            new PrefabConfig(Prefab("Tree"), 8, 2f), new PrefabConfig(Prefab("Rock"), 5, 3f));

        for (int i = 0; i < 200 && !Logged.Any(l => l.text.StartsWith("生成完成！")); i++)
        {
            PlayerLoopRunner.Step();
        }

        Transform[] placed = Placed(spawner);
        Assert.Equal(Enumerable.Repeat("Tree(Clone)", 8).Concat(Enumerable.Repeat("Rock(Clone)", 5)), placed.Select(t => t.name));
        Assert.Contains("生成完成！成功生成 13 个预制体", Logged.Last().text);
        for (int i = 0; i < placed.Length; i++)
        {
            Vector3 p = placed[i].position;
            Assert.InRange(p.x, 90f, 110f);
            Assert.InRange(p.z, -60f, -40f);
            Assert.Equal(5f, p.y, 3);
            float minimum = i < 8 ? 2f : 3f;
            Assert.All(placed.Take(i), earlier => Assert.True(Vector3.Distance(earlier.position, p) >= minimum - 1e-3f));
        }

        Assert.Single(GizmosOf("WireCube", Color.green), d => d.from == Origin && d.to == new Vector3(20f, 0.1f, 20f));
        Assert.Equal(13, GizmosOf("WireSphere", Color.red).Count);
        List<Gizmos.Drawing> centres = GizmosOf("WireSphere", Color.yellow);
        Assert.Equal(mode == Mode.Clustered || mode == Mode.Mixed ? 3 : 0, centres.Count);
        Assert.All(centres, c => Assert.True(Mathf.Abs(c.from.x - Origin.x) <= 8f && Mathf.Abs(c.from.z - Origin.z) <= 8f));
        if (mode == Mode.Clustered)
        {
            Assert.All(placed, t => Assert.Contains(centres, c => Vector3.Distance(c.from, t.position) <= 4f + 1e-3f));
        }
    }

    [Fact]
    public void ManualClusterPointsGiveTheCentresAndTheirHeight()
    {
        var a = new GameObject("A").transform;
        a.position = Origin + new Vector3(-10f, 2f, 0f);
        var b = new GameObject("B").transform;
        b.position = Origin + new Vector3(10f, 2f, 0f);
        var spawner = Spawner("{\"useManualClusters\":true,\"useCoroutineForSpawning\":false,\"clusterRadius\":3}", new PrefabConfig(Prefab("Tree"), 10, 0.5f));
        Set(spawner, "manualClusterPoints", new[] { a, null, b });

        PlayerLoopRunner.Step();

        Assert.Equal(10, spawner.transform.childCount);
        Assert.All(Placed(spawner), t => Assert.Equal(7f, t.position.y, 3));
        Assert.All(Placed(spawner), t => Assert.True(Vector3.Distance(t.position, a.position) <= 3.001f || Vector3.Distance(t.position, b.position) <= 3.001f));
        Assert.Equal(2, GizmosOf("WireSphere", Color.yellow).Count);
    }

    [Fact]
    public void CrowdedAreaStopsAtTheTryLimitAndWarns()
    {
        Spawner("{\"areaSize\":1,\"useCoroutineForSpawning\":false,\"maxAttempts\":10.5}", new PrefabConfig(Prefab("Tree"), 3, 5f));

        PlayerLoopRunner.Step();

        Assert.True(LoggedText("Tree 由于空间限制，只生成了 1 个（目标：3）"));
        Assert.True(LoggedText("生成完成！成功生成 1 个预制体，总尝试次数：11"));
        Assert.Equal(LogType.Warning, Logged.Last().type);
    }

    [Fact]
    public void StopMidRunKeepsWhatWasPlacedAndClearRemovesIt()
    {
        var spawner = Spawner("{\"spawnDelay\":1,\"distributionMode\":0}", new PrefabConfig(Prefab("Tree"), 5, 1f));
        PlayerLoopRunner.Step();
        spawner.StartSpawning();
        Assert.Equal(LogType.Warning, Logged.Last().type);

        PlayerLoopRunner.Run(70);
        spawner.StopSpawning();
        int placed = spawner.transform.childCount;
        PlayerLoopRunner.Run(200);

        Assert.InRange(placed, 1, 4);
        Assert.Equal(placed, spawner.transform.childCount);
        Assert.True(LoggedText("生成已停止"));
        Assert.DoesNotContain(Logged, l => l.text.StartsWith("生成完成！"));

        spawner.ClearSpawnedObjects();
        PlayerLoopRunner.Step();
        Assert.Equal(0, spawner.transform.childCount);
    }

    [Theory]
    [InlineData(false, true, 5)]
    [InlineData(true, false, 5)]
    [InlineData(true, true, 0)]
    public void SpawnerWithoutUsableConfigIdlesOnStartAndErrsWhenAsked(bool enabled, bool withPrefab, int count)
    {
        var config = new PrefabConfig(withPrefab ? Prefab("Tree") : null, count) { enabled = enabled };
        var spawner = Spawner("{}", config);

        PlayerLoopRunner.Step();
        Assert.Empty(Logged);
        spawner.StartSpawning();

        Assert.Equal(("请至少添加一个有效的预制体配置！", LogType.Error), Logged.Single());
        Assert.Equal(0, spawner.transform.childCount);
    }

    private static PrefabLoader Loader(string path)
    {
        var loader = new GameObject("Loader").AddComponent<PrefabLoader>();
        JsonUtility.FromJsonOverwrite($"{{\"prefabPath\":\"{path}\",\"spawnPosition\":{{\"x\":1,\"y\":2,\"z\":3}},\"spawnRotation\":{{\"x\":0,\"y\":90,\"z\":0}},\"spawnScale\":{{\"x\":2,\"y\":2,\"z\":2}}}}", loader);
        return loader;
    }

    private static GameObject[] Clones(string name) => Object.FindObjectsOfType<GameObject>().Where(g => g.name == name + "(Clone)").ToArray();

    [Fact]
    public void LoaderButtonLoadsThePrefabAndPlacesIt()
    {
        Loader("Test/Tree");
        PlayerLoopRunner.Step();

        PlayerLoopRunner.Click(new Vector2(20f, Screen.height - 20f));

        Transform tree = Clones("Tree").Single().transform;
        Assert.Equal(new Vector3(1f, 2f, 3f), tree.position);
        Assert.Equal(90f, tree.eulerAngles.y, 3);
        Assert.Equal(new Vector3(2f, 2f, 2f), tree.localScale);
        Assert.Equal("成功加载预制体: Test/Tree 到位置: (1.00, 2.00, 3.00)", Logged.Single().text);
    }

    [Theory]
    [InlineData("", 20f, LogType.Warning)]
    [InlineData("Test/Missing", 20f, LogType.Error)]
    [InlineData("Test/Tree", 215f, null)]
    public void LoaderButtonWithoutUsablePathOrMissedLoadsNothing(string path, float x, LogType? logged)
    {
        Loader(path);
        PlayerLoopRunner.Step();

        PlayerLoopRunner.Click(new Vector2(x, Screen.height - 20f));

        Assert.Empty(Clones("Tree"));
        Assert.Equal(logged, Logged.Select(l => (LogType?)l.type).SingleOrDefault());
    }

    [Fact]
    public void LoaderPathCanBeSetAtRunTimeAndLoadedAtAPosition()
    {
        PrefabLoader loader = Loader("");
        Assert.Null(loader.LoadAtPosition(Vector3.zero));

        loader.SetPrefabPathAndLoad("Test/Rock");
        GameObject placed = loader.LoadAtPosition(new Vector3(4f, 0f, 0f));
        GameObject scaled = loader.LoadAtPosition(Vector3.zero, Vector3.zero, new Vector3(3f, 3f, 3f));

        Assert.Equal(3, Clones("Rock").Length);
        Assert.Equal(new Vector3(4f, 0f, 0f), placed.transform.position);
        Assert.Equal(Vector3.one, placed.transform.localScale);
        Assert.Equal(new Vector3(3f, 3f, 3f), scaled.transform.localScale);
    }

    private sealed class OtherLoader : ILightMapLoader
    {
        public void LoadLightMapCfg(string configPath, System.Action<LightMapRecord> callback)
        {
        }

        public void UnloadLightMapCfg(string configPath)
        {
        }
    }

    [Fact]
    public void LightMapMgrInitGivesTheManagerTheAssetLoaderOnEveryEnable()
    {
        var init = new GameObject("LightMap").AddComponent<LightMapMgrInit>();
        ILightMapLoader loader = LightMapSingleton<LightMapMgr>.Instance.Loader;
        LightMapRecord record = null;
        loader.LoadLightMapCfg("Scene01/LightMapRecord", r => record = r);
        loader.LoadLightMapCfg("Scene01/LightMapRecord", null);

        Assert.Equal("LightMapRecord", record.name);

        LightMapSingleton<LightMapMgr>.Instance.Init(new OtherLoader(), 1f, 1, false);
        init.enabled = false;
        init.enabled = true;
        Assert.Same(loader, LightMapSingleton<LightMapMgr>.Instance.Loader);
    }

    [Fact]
    public void ThreadTestLogsReadyThenOverAfterBothWorkers()
    {
        new GameObject("ThreadTest").AddComponent<ThreadTest>();
        var clock = Stopwatch.StartNew();
        PlayerLoopRunner.Step();

        string[] lines = null;
        while (clock.ElapsedMilliseconds < 10000 && !(lines = Lines()).Contains("over"))
        {
            Thread.Sleep(20);
        }
        long elapsed = clock.ElapsedMilliseconds;

        Assert.Equal(new[] { "Ready.....", "over" }, lines.Where(l => !l.StartsWith("Thread")));
        int[] waits = lines.Where(l => l.StartsWith("Thread")).Select(l => int.Parse(l.Split(' ')[3].TrimEnd('m', 's'))).ToArray();
        Assert.Equal(2, waits.Length);
        Assert.All(waits, w => Assert.InRange(w, 1000, 4999));
        Assert.True(elapsed >= waits.Max());
    }

    private string[] Lines()
    {
        lock (typeof(UnityEngine.Debug))
        {
            return Logged.Select(l => l.text).ToArray();
        }
    }

    [Theory]
    [InlineData(-1, "")]
    [InlineData(0, "")]
    [InlineData(2, "        ")]
    public void StringBuilderWritersIndentFourSpacesALevel(int indent, string pad)
    {
        var sb = new StringBuilder();
        sb.Write(indent, "a");
        sb.WriteFormat(indent, "{0}", 1);
        sb.WriteLine(indent, "b");
        sb.WriteLineFormat(indent, "{0}-{1}", 2, 3);

        Assert.Equal(pad + "a" + pad + "1" + pad + "b\n" + pad + "2-3\n", sb.ToString().Replace("\r\n", "\n"));
    }
}
