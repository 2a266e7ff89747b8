/*
 * Checks the area map views against fixed inputs: AreaMap's palette, size and type list,
 * AreaTest's sprite built from the shipped tile file, AreaZoom's shared palettes and the mini-map
 * texture it builds from a cell sheet, CalculateDistanceField, and VideoPlayerController. AreaZoom
 * keeps its cell sheet in static fields, so the constructor clears them before every test, and
 * each mini-map test decides for itself whether a sheet gets cached. The helpers make sprites that
 * hold a shared material, a 4 x 4 cell sheet with one partly visible texel, and a zoom whose
 * fields are set before it wakes. Build, Types and At turn area ids into pixels that the asserts
 * read from the top.
 */
using System.Linq;
using System.Reflection;
using KSFramework;
using UnityEngine;
using UnityEngine.Video;
using Xunit;

// The shipped maptile1.bytes is 4 x 4 blocks of 250 x 250 cells: area id = (row / 250) * 4 + column / 250.
public class AreaViewTests : SceneTest
{
    /// <summary>
    /// Every non-public static field whose name starts with s_ is reset, value types to 0 and
    /// references to null. A sheet cached by one test is then not seen by the next, as the first
    /// assert of the shipped-sheet test relies on.
    /// </summary>
    public AreaViewTests()
    {
        // AreaZoom's mini-map caches are static: each test starts without them.
        foreach (FieldInfo f in typeof(AreaZoom).GetFields(BindingFlags.NonPublic | BindingFlags.Static).Where(f => f.Name.StartsWith("s_")))
        {
            f.SetValue(null, f.FieldType.IsValueType ? 0 : null);
        }
    }

    private static GameObject Sprite(string name, Material shared)
    {
        // The material goes in as sharedMaterial. In Unity, reading .material later makes a copy
        // for that one renderer, which lets the tests tell the component's own material from the
        // shared one.
        var go = new GameObject(name, typeof(SpriteRenderer));
        go.GetComponent<SpriteRenderer>().sharedMaterial = shared;
        return go;
    }

    private static Material CellMaterial(Texture cellTex)
    {
        // The zoom looks for the sheet under _CellTex on its area or border material.
        var mat = new Material(Shader.Find("Area"));
        mat.SetTexture("_CellTex", cellTex);
        return mat;
    }

    /// <summary>A 4 x 4 cell sheet, clear but for the texel of cell 5 (column 3, row 1) at alpha 0.25.</summary>
    private static Texture2D CellSheet(float alpha = 0.25f)
    {
        var tex = new Texture2D(4, 4, TextureFormat.RGBA32, false);
        // A new Color array holds 16 transparent blacks, so every texel but the one set below has
        // alpha 0.
        tex.SetPixels(new Color[16]);
        tex.SetPixel(3, 1, new Color(1f, 1f, 1f, alpha));
        tex.Apply();
        return tex;
    }

    /// <summary>An AreaZoom as a scene holds it: fields set before the object wakes.</summary>
    private static AreaZoom Zoom(Material areaMat, Material borderMat, bool active = true)
    {
        var go = new GameObject("zoom");
        // The object stays inactive while area and border are assigned, so Awake runs only at
        // SetActive(true) and finds both set. With active false, Awake never runs.
        go.SetActive(false);
        var zoom = go.AddComponent<AreaZoom>();
        zoom.area = Sprite("area", areaMat);
        zoom.border = Sprite("border", borderMat);
        zoom.seasonTerrain = true;
        go.SetActive(active);
        return zoom;
    }

    // Type ids by area: 0 none, 1 colour 1 solid, 4 colour 3 with cell 5, 5 none.
    private static readonly float[] Types = { 0, 1001, 0, 0, 3005, 0 };

    /// <summary>Map cells 0..499 square on a 10 x 10 texture: areas 0 and 1 on top, 4 and 5 below, 5 x 5 pixels each.</summary>
    private static Texture2D Build(float alpha = 0.5f) =>
        AreaZoom.BuildMiniMapOccupyTexture(Types, 10, 10, 0, 0, 10, 0, 0, 10, 500, 500, alpha);

    /// <summary>The pixel at column x, row y counted from the top.</summary>
    private static Color At(Texture2D tex, int x, int y) => tex.GetPixel(x, tex.height - 1 - y);

    private static Color WithAlpha(Color c, float a)
    {
        c.a = a;
        return c;
    }

    [Fact]
    public void AreaMapGivesItsOwnMaterialThePaletteSizeAndTypeList()
    {
        var shared = new Material(Shader.Find("Area"));
        // UpdateAreaSize(250) gives a scale of 250 and a _CellNum of 250 / 100 = 2.5. SetColorId's
        // two ids are padded with zeros to 96 entries. All of this lands on the copied material,
        // and the shared one never gets a palette.
        var map = Sprite("map", shared).AddComponent<AreaMap>();
        Material own = map.GetComponent<SpriteRenderer>().material;

        map.UpdateAreaSize(250);
        map.SetColorId(new float[] { 3, 4 });

        Assert.Equal(9, own.GetColorArray("_ColorType").Length);
        Assert.Null(shared.GetColorArray("_ColorType"));
        Assert.Equal(Vector3.one * 250, map.transform.localScale);
        Assert.Equal(2.5f, own.GetFloat("_CellNum"), 5);
        float[] list = own.GetFloatArray("TypeList");
        Assert.Equal(96, list.Length);
        Assert.Equal(new float[] { 3, 4, 0 }, list.Take(3));
    }

    /// <summary>
    /// The size is raised to at least 8, and _CellNum is size / 100: 3 gives a scale of 8 and 0.08,
    /// while 8.5 stays 8.5 and gives 0.085.
    /// </summary>
    [Theory]
    [InlineData(3f, 8f)]
    [InlineData(8f, 8f)]
    [InlineData(8.5f, 8.5f)]
    public void AreaSizeIsAtLeastEight(float size, float expected)
    {
        var map = Sprite("map", new Material(Shader.Find("Area"))).AddComponent<AreaMap>();
        map.UpdateAreaSize(size);
        Assert.Equal(expected, map.transform.localScale.x, 5);
        Assert.Equal(expected / 100, map.GetComponent<SpriteRenderer>().material.GetFloat("_CellNum"), 5);
    }

    /// <summary>
    /// A null list and an empty one both give 96 zeros. The 120 ids 1..120 are cut to the first 96,
    /// so entry 95 holds 96.
    /// </summary>
    [Theory]
    [InlineData(-1, 0f)]
    [InlineData(0, 0f)]
    [InlineData(120, 96f)]
    public void TypeListIsAlways96Entries(int length, float last)
    {
        var map = Sprite("map", new Material(Shader.Find("Area"))).AddComponent<AreaMap>();
        map.SetColorId(length < 0 ? null : Enumerable.Range(1, length).Select(i => (float)i).ToArray());
        float[] list = map.GetComponent<SpriteRenderer>().material.GetFloatArray("TypeList");
        Assert.Equal(96, list.Length);
        Assert.Equal(last, list[95]);
    }

    [Fact]
    public void AreaTestShowsTheTileFileAsAPointFilteredSprite()
    {
        var go = new GameObject("areaTest", typeof(SpriteRenderer), typeof(AreaTest));
        // One step of the player loop lets AreaTest load the tile file, log its line and set the
        // sprite.
        PlayerLoopRunner.Step();

        Assert.Contains("0 3 0 12 15", Logged.Select(l => l.text));
        Sprite sprite = go.GetComponent<SpriteRenderer>().sprite;
        Texture2D tex = sprite.texture;
        // The 4 x 250 blocks give 1000 texels a side. Inside a block every texel matches, as (0,0)
        // and (249,249) do, while (250,0) already lies in the next area's block.
        Assert.Equal((1000, 1000, FilterMode.Point), (tex.width, tex.height, tex.filterMode));
        Assert.Equal(0.2f, tex.GetPixel(0, 0).a, 5);
        Assert.Equal(tex.GetPixel(0, 0), tex.GetPixel(249, 249));
        Assert.NotEqual(tex.GetPixel(0, 0), tex.GetPixel(250, 0));
        Assert.Equal(tex.GetPixel(999, 999), tex.GetPixel(750, 750));
    }

    [Fact]
    public void AreaZoomColoursTheMiniMapByAreaTypeWithOutlines()
    {
        // The area and border copies share one palette, and the border takes seasonTerrain as
        // _SeasonTerrain 1. The shared area material is left without a palette.
        var areaShared = CellMaterial(CellSheet());
        AreaZoom zoom = Zoom(areaShared, new Material(Shader.Find("Border")));
        Material areaMat = zoom.area.GetComponent<SpriteRenderer>().material;
        Material borderMat = zoom.border.GetComponent<SpriteRenderer>().material;
        Color[] palette = areaMat.GetColorArray("_ColorType");
        Assert.Equal(palette, borderMat.GetColorArray("_ColorType"));
        Assert.Equal(1f, borderMat.GetFloat("_SeasonTerrain"));
        Assert.Null(areaShared.GetColorArray("_ColorType"));

        // SetColorId reaches both copies: the border's list is padded to 96 entries, and entry 4
        // of the area's list is Types[4].
        zoom.SetColorId(Types);
        Assert.Equal(96, borderMat.GetFloatArray("TypeList").Length);
        Assert.Equal(3005f, areaMat.GetFloatArray("TypeList")[4]);
        Assert.True(AreaZoom.HasMiniMapCellTex());

        // Build maps 500 x 500 cells onto 10 x 10 pixels, 50 cells to a pixel, so each 250-cell
        // area is 5 x 5 pixels. Counting rows from the top, columns 0..4 of rows 0..4 are area 0
        // and columns 5..9 are area 1, while rows 5..9 hold areas 4 and 5.
        Texture2D tex = Build();
        Assert.Equal(Color.clear, At(tex, 2, 2));
        Assert.Equal(Color.clear, At(tex, 7, 7));
        // (7,2) lies inside area 1 and takes its colour at the given alpha of 0.5. (5,2) touches
        // area 0 and (7,4) touches area 5, so both are outline pixels at alpha 1.
        Assert.Equal(WithAlpha(palette[1], 0.5f), At(tex, 7, 2));
        Assert.Equal(WithAlpha(palette[1], 1f), At(tex, 5, 2));
        Assert.Equal(WithAlpha(palette[1], 1f), At(tex, 7, 4));
        // Inside the patterned area 4 the alpha is 0.5 x 0.25 (the sheet's texel) x 1.8 = 0.225.
        // (4,7) touches area 5, and (0,9), in the map's corner, is drawn at full alpha as well.
        Assert.Equal(WithAlpha(palette[3], 0.5f * 0.25f * 1.8f), At(tex, 2, 7));
        Assert.Equal(WithAlpha(palette[3], 1f), At(tex, 4, 7));
        Assert.Equal(WithAlpha(palette[3], 1f), At(tex, 0, 9));
    }

    [Fact]
    public void MiniMapWithoutAZoomInTheSceneUsesTheShippedCellSheet()
    {
        // No zoom has woken, so no sheet is cached yet.
        Assert.False(AreaZoom.HasMiniMapCellTex());
        Assert.True(AreaZoom.TryEnsureMiniMapCellTex());
        // The placeholder sheet is opaque, so patterned cells fill at the given alpha (0 means 0.92).
        Assert.Equal(0.92f, At(Build(0f), 2, 7).a, 5);
    }

    [Fact]
    public void MiniMapCopiesAnUnreadableCellSheetFromAnInactiveZoomsBorder()
    {
        Texture2D sheet = CellSheet();
        // Apply(false, true) makes the texture unreadable on the CPU, and the zoom stays inactive,
        // so the sheet can only be reached through the border's material.
        sheet.Apply(false, true);
        Zoom(new Material(Shader.Find("Area")), CellMaterial(sheet), false);
        var target = RenderTexture.active = new RenderTexture(2, 2, 0);

        Assert.True(AreaZoom.TryEnsureMiniMapCellTex());
        // The copy has to put back the render target that was active before it.
        Assert.Same(target, RenderTexture.active);
        RenderTexture.active = null;
        // 0.225 is the same 0.5 x 0.25 x 1.8 as with a readable sheet.
        Assert.Equal(0.225f, At(Build(), 2, 7).a, 4);
    }

    [Fact]
    public void AClearCellSheetIsNotKeptAndOnlySolidCellsShow()
    {
        Zoom(CellMaterial(CellSheet(0f)), new Material(Shader.Find("Border")));

        // With every sheet texel at alpha 0, the copy is dropped and the call reports failure,
        // logging that it will retry. The patterned area 4 then stays clear, while area 1 fills at
        // 0.5 and its outline at 1.
        Assert.False(AreaZoom.TryEnsureMiniMapCellTex());
        Assert.Contains("[AreaZoom] MiniMap CellTex blit empty, will retry later.", Logged.Select(l => l.text));
        Texture2D tex = Build();
        Assert.Equal(0.5f, At(tex, 7, 2).a, 5);
        Assert.Equal(0f, At(tex, 2, 7).a);
        Assert.Equal(1f, At(tex, 4, 7).a);
    }

    /// <summary>
    /// Each row breaks one input: a texture width of 0, a map width of 0, or a y axis of (10, 0)
    /// that lies along the x axis of (10, 0). Every row returns null.
    /// </summary>
    [Theory]
    [InlineData(0, 10, 0, 10, 500)]
    [InlineData(10, 10, 0, 10, 0)]
    [InlineData(10, 10, 10, 0, 500)]
    public void MiniMapNeedsASizeAndTwoAxes(int texW, float xNodeX, float yNodeX, float yNodeY, float mapW)
    {
        Assert.Null(AreaZoom.BuildMiniMapOccupyTexture(Types, texW, 10, 0, 0, xNodeX, 0, yNodeX, yNodeY, mapW, 500, 1f));
    }

    /// <summary>10 x 10 of area 1 with a 2 x 2 block of area 2 at 4..5.</summary>
    private static readonly byte[] TwoAreas = Enumerable.Range(0, 100).Select(i => (byte)(i % 10 is 4 or 5 && i / 10 is 4 or 5 ? 2 : 1)).ToArray();

    [Fact]
    public void DistanceFieldSpreadsFromBordersAndTypesTiles()
    {
        // Area 2 fills rows and columns 4..5 of the 10-wide grid.
        var field = new CalculateDistanceField(TwoAreas, 23, 10);
        float[,] dis = field.GetDisField();
        float[,] tile = field.GetTileType();

        // Cells on either side of the area border start at 1, and so do cells along the map's edge
        // such as [0,7]. 2.414 at [2,3] is 1 + 1.414, one diagonal step from [3,4].
        Assert.Equal(1f, dis[3, 4]);
        Assert.Equal(1f, dis[4, 4]);
        Assert.Equal(1f, dis[0, 7]);
        Assert.Equal(2f, dis[3, 3], 4);
        Assert.Equal(2.414f, dis[2, 3], 4);
        Assert.Equal(3f, dis[2, 2], 4);
        // Tile types are sums of bit flags: 249 at [3,4] and 7 in the corner at [0,0].
        Assert.Equal(1 + 8 + 16 + 32 + 64 + 128, tile[3, 4]);
        Assert.Equal(1 + 2 + 4, tile[0, 0]);
    }

    [Fact]
    public void DistancesPastTheWidthAreKeptButNotSpread()
    {
        // With 2 as the second argument, the 2.414 at [2,3] is still stored but spreads no
        // further. [2,2], which got 3 in the run above, stays 0 and gets no tile type.
        var field = new CalculateDistanceField(TwoAreas, 2, 10);

        Assert.Equal(2.414f, field.GetDisField()[2, 3], 4);
        Assert.Equal(0f, field.GetDisField()[2, 2]);
        Assert.Equal(0f, field.GetTileType()[2, 2]);
    }

    [Fact]
    public void VideoPlayerControllerMakesItsTextureAndTogglesPlayByMessage()
    {
        var go = new GameObject("video", typeof(VideoPlayer), typeof(VideoPlayerController));
        PlayerLoopRunner.Step();
        var controller = go.GetComponent<VideoPlayerController>();

        // true gives a 750 x 1334 ARGB32 target with a 16-bit depth buffer, and false gives one
        // without depth.
        RenderTexture rt = controller.CreateTexture(true);
        Assert.Equal((750, 1334, 16, RenderTextureFormat.ARGB32), (rt.width, rt.height, rt.depth, rt.format));
        Assert.Equal((FilterMode.Bilinear, TextureWrapMode.Clamp, false), (rt.filterMode, rt.wrapMode, rt.useMipMap));
        Assert.Equal(0, controller.CreateTexture(false).depth);

        // Each OnPlayOrPauseVideo message flips the player between playing and stopped.
        go.SendMessage("OnPlayOrPauseVideo");
        Assert.True(go.GetComponent<VideoPlayer>().isPlaying);
        go.SendMessage("OnPlayOrPauseVideo");
        Assert.False(go.GetComponent<VideoPlayer>().isPlaying);
    }
}
