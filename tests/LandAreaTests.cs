/*
 * Tests LandAreaMgr, which paints land areas cell by cell into a texture whose texels hold colour
 * id, edge colour id and a border code. Occupying areas, the moving preview and highlights go to
 * MapInput overlays drawn from the ObjectManager pool. The helpers build the map as a scene holds
 * it, make obstacle bytes in the layout IsObstacle reads, and decode texels. The cases cover flood
 * fills blocked by obstacles or foreign colours, overwrite and order rules, batched rebuilds, and
 * texture uploads.
 */
using System;
using System.Linq;
using FensaVio;
using UnityEngine;
using Xunit;
using Area = LandAreaMgr.LandArea;

public class LandAreaTests : SceneTest
{
    /// <summary>
    /// SetColors passes these to the material's _Colors array.
    /// </summary>
    static readonly Color[] Colors = { Color.white, Color.red, Color.green, Color.blue };

    /// <summary>The map object as a scene holds it: a child with a MeshRenderer, mapSize set before Awake.</summary>
    static LandAreaMgr Map(int size, byte[] obs = null)
    {
        var root = new GameObject("Season");
        var go = new GameObject("LandArea");
        // Kept inactive until mapSize and obsData are set, so the component sees them when the
        // object is activated.
        go.SetActive(false);
        go.transform.SetParent(root.transform);
        go.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Season/LandArea"));
        var mgr = go.AddComponent<LandAreaMgr>();
        mgr.mapSize = size;
        mgr.obsData = obs;
        go.SetActive(true);
        mgr.SetColors(Colors);
        return mgr;
    }

    /// <summary>Obstacle data for a small map (1 free), with the given cells blocked, indexed as IsObstacle reads it.</summary>
    static byte[] Obs(int size, params (int x, int y)[] blocked)
    {
        var data = Enumerable.Repeat((byte)1, size * size).ToArray();
        foreach (var (x, y) in blocked)
        {
            // Column-major with a shift of one: cell (2,5) on a 10-cell map sets index 6 + 3·10 =
            // 36.
            data[(y + 1) + (x + 1) * size] = 0;
        }
        return data;
    }

    static Area A(int id, int color, int x, int y, int w, int l, long order = 1, bool overwrite = false, bool occupying = false)
    {
        return new Area { areaId = id, colorId = color, startX = x, startY = y, width = w, length = l, order = order, overwrite = overwrite, isOccupying = occupying };
    }

    static Texture2D Tex(Component c) => (Texture2D)c.GetComponent<MeshRenderer>().material.GetTexture("_MainTex");

    /// <summary>(colour id, edge colour id, border code) of a texel.</summary>
    static (int, int, int) Px(Component c, int x, int y)
    {
        Color p = Tex(c).GetPixel(x, y);
        // Red and green carry ids scaled by 1/256 and are rounded back. Alpha carries the border
        // code and is truncated.
        return ((int)Math.Round(p.r * 256), (int)Math.Round(p.g * 256), (int)(p.a * 256));
    }

    static MapInput Overlay(int key) => ObjectManager.Instance.GetObjById(key).GetComponent<MapInput>();

    static int Count(int[] cells, int id) => cells.Count(c => c == id);

    [Fact]
    public void LandAreaMgrPaintsAreasAndOverlaysIntoItsBorderTexture()
    {
        LandAreaMgr mgr = Map(1000);
        mgr.SetAreaStyle(0.4f, 2f);
        Material mat = mgr.GetComponent<MeshRenderer>().material;
        // A 1000-cell map is scaled to 1000 units and passes its cell count to the shader. With no
        // obstacle data given, the manager ends up holding 1000² bytes.
        Assert.Equal(new Vector3(1000, 1000, 1000), mgr.transform.localScale);
        Assert.Equal(1000, mat.GetInt("_CellNum"));
        Assert.Equal(0.4f, mat.GetFloat("_FillAlpha"));
        Assert.Equal(Colors, mat.GetColorArray("_Colors"));
        Assert.Equal(1000000, mgr.obsData.Length);
        Assert.False(mgr.IsObstacle(0, 0));
        Assert.True(mgr.IsObstacle(999, 5));

        // Area 2 overlaps area 1 with overwrite. Area 3 is occupying and goes to its own overlay
        // rather than the main texture.
        mgr.UpdateAreas(new[] { A(1, 1, 10, 10, 5, 5), A(2, 2, 12, 12, 5, 5, overwrite: true), A(3, 3, 40, 40, 4, 4, occupying: true) }, new Area[0]);
        bool[] preview = mgr.DrawMovingLandArea(A(4, 1, 14, 8, 3, 3));
        mgr.HighlightLandArea(1);
        uint uploads = Tex(mgr).updateCount;
        PlayerLoopRunner.Step();

        // Several changes within one frame lead to a single texture upload.
        Assert.Equal(uploads + 1, Tex(mgr).updateCount);
        // (10,10) is area 1's start corner, code 8. (13,13) lies where area 2 overwrote area 1, so
        // colour 2 keeps edge colour 1, with interior code 55.
        Assert.Equal((1, 1, 8), Px(mgr, 10, 10));
        Assert.Equal((2, 1, 55), Px(mgr, 13, 13));
        Assert.Equal((0, 0, 0), Px(mgr, 20, 20));
        Assert.Equal(new[] { true, true }, preview);
        MapInput occupying = Overlay(mgr._occupyingAreas[3].Item2);
        Assert.Same(mgr.transform.parent, occupying.transform.parent);
        // The 4×4 occupying area fills 16 cells of its overlay. The overlay shares the map's
        // parent but has its own texture.
        Assert.Equal(16, Count(occupying._paintData, 3));
        Assert.Equal((3, 3, 8), Px(occupying, 0, 0));
        Assert.NotSame(Tex(mgr), Tex(occupying));
        // The highlight of area 1 paints only its ring: 25 − 9 = 16 cells.
        Assert.Equal(5 * 5 - 3 * 3, Count(Overlay(mgr.highLight.Item1)._paintData, 1));

        // RebuildAreas replaces every area. The occupying overlay is switched off, and area 2's
        // cells revert to area 1 or to empty.
        mgr.RebuildAreas(new[] { A(1, 1, 10, 10, 5, 5) });
        PlayerLoopRunner.Step();

        Assert.False(occupying.gameObject.activeSelf);
        Assert.Equal((1, 1, 55), Px(mgr, 12, 12));
        Assert.Equal((0, 0, 0), Px(mgr, 16, 16));
        // The corner at area 1's far x end gets code 9.
        Assert.Equal((1, 1, 9), Px(mgr, 14, 10));
    }

    [Fact]
    public void MapInputInitPaintsItsOwnGridAndTexture()
    {
        var parent = new GameObject("Season").transform;
        int key = ObjectManager.Instance.CreateOrGetObj("DynamicRes/Season/AreaSingle", parent);
        MapInput input = Overlay(key);

        input.Init(100, 200, 4, 7, 5, 3, Colors, (x, y) => x != 101);

        Assert.Equal(7, input.size);
        Assert.Equal(new Vector3(103.5f, 0, 203.5f), input.transform.localPosition);
        Assert.Equal(7, input.GetComponent<MeshRenderer>().material.GetInt("_CellNum"));
        Assert.Equal(5, input._paintData[23]);
        Assert.Equal(0, input._paintData[1]);
        // 21 cells carry colour 5, cell 1 stays empty, and the texture is uploaded once.
        Assert.Equal(3 * 7, Count(input._paintData, 5));
        Assert.Equal((3, 3, 2), Px(input, 0, 0));
        Assert.Equal((0, 0, 0), Px(input, 4, 0));
        Assert.Equal(1u, Tex(input).updateCount);
    }

    /// <summary>A 5×5 map all of colour 1 except (3, 3): border codes at corners, edges and around the hole.</summary>
    [Theory]
    [InlineData(0, 0, 8)]
    [InlineData(4, 4, 19)]
    [InlineData(2, 0, 27)]
    [InlineData(4, 2, 41)]
    [InlineData(0, 4, 10)]
    [InlineData(3, 4, 56)]
    [InlineData(2, 2, 53)]
    [InlineData(1, 1, 55)]
    [InlineData(3, 3, 0)]
    public void BorderCodesFollowTheNeighbours(int x, int y, int code)
    {
        // Four order-0 areas of colour 1 cover the 5×5 map except (3,3). Each expected code
        // depends on which neighbours share the colour; the hole itself stays 0.
        LandAreaMgr mgr = Map(5, Obs(5));
        mgr.RebuildAreas(new[] { A(1, 1, 0, 0, 5, 3, order: 0), A(2, 1, 0, 3, 3, 2, order: 0), A(3, 1, 4, 3, 1, 2, order: 0), A(4, 1, 3, 4, 1, 1, order: 0) });

        Assert.Equal(code, Px(mgr, x, y).Item3);
    }

    [Fact]
    public void ALoneCellAndAStripGetTheirOwnCodes()
    {
        LandAreaMgr mgr = Map(6, Obs(6));
        mgr.UpdateAreas(new[] { A(1, 1, 2, 2, 1, 1), A(2, 2, 0, 4, 3, 1) }, new Area[0]);

        // A lone cell gets 58. In the three-cell strip the left end is 1, the middle 56 and the
        // right end 6.
        Assert.Equal(58, Px(mgr, 2, 2).Item3);
        Assert.Equal(56, Px(mgr, 1, 4).Item3);
        Assert.Equal(1, Px(mgr, 0, 4).Item3);
        Assert.Equal(6, Px(mgr, 2, 4).Item3);
    }

    /// <summary>A wall of obstacles at x = 3 splits the rectangle; the flood from the centre stays on its side.</summary>
    [Theory]
    [InlineData(1, false, false, 32)]
    [InlineData(0, false, false, 64)]
    [InlineData(1, true, false, 64)]
    [InlineData(1, false, true, 32)]
    public void FloodStopsAtObstaclesUnlessOrderIsZeroOrOverwrite(long order, bool overwrite, bool batched, int painted)
    {
        // The wall fills column 3 for rows 0..8 and cuts the 8×8 area. The flood from its centre
        // paints only columns 4..7, 4 × 8 = 32 cells. Order 0 or overwrite ignores obstacles and
        // paints all 64, while RebuildAreas with order 1 also gives 32.
        LandAreaMgr mgr = Map(10, Obs(10, Enumerable.Range(0, 9).Select(y => (3, y)).ToArray()));
        Area[] areas = { A(1, 1, 0, 0, 8, 8, order, overwrite) };
        if (batched)
        {
            mgr.RebuildAreas(areas);
        }
        else
        {
            mgr.UpdateAreas(areas, new Area[0]);
        }

        Assert.Equal(painted, Count(mgr._paintData, 1));
    }

    [Fact]
    public void PreviewStopsAtForeignColoursWhileOccupyingPassesThem()
    {
        LandAreaMgr mgr = Map(10, Obs(10));
        // Colour 2 fills column 3 with order 0. The occupying area of colour 1 covers the same 8×8
        // square.
        mgr.UpdateAreas(new[] { A(1, 2, 3, 0, 1, 10, order: 0), A(2, 1, 0, 0, 8, 8, occupying: true) }, new Area[0]);
        mgr.DrawMovingLandArea(A(3, 1, 0, 0, 8, 8));

        // The preview stops at column 3 and paints the 32 cells on its centre's side. The
        // occupying overlay paints 56, which is all 64 but the 8 foreign cells, so its fill
        // reaches both sides.
        Assert.Equal(32, Count(Overlay(mgr.movingArea)._paintData, 3));
        Assert.Equal(56, Count(Overlay(mgr._occupyingAreas[2].Item2)._paintData, 2));
    }

    [Fact]
    public void ARemovedPreviewLeavesTheNextHolderOfItsOverlayAlone()
    {
        LandAreaMgr first = Map(10, Obs(10)), second = Map(10, Obs(10));
        first.DrawMovingLandArea(A(1, 1, 0, 0, 2, 2));
        // The removed preview's overlay goes back to the pool and second takes it. Drawing again
        // on first must get a new object rather than the one second now holds.
        first.RemoveMovingLandArea();
        second.DrawMovingLandArea(A(1, 1, 0, 0, 2, 2));
        first.DrawMovingLandArea(A(1, 1, 0, 0, 2, 2));

        Assert.NotEqual(first.movingArea, second.movingArea);
        Assert.True(ObjectManager.Instance.GetObjById(second.movingArea).activeSelf);
    }

    [Fact]
    public void AnUpdatedCellKeepsAColourIdOfAHundredOrMore()
    {
        LandAreaMgr mgr = Map(10, Obs(10));
        mgr.UpdateAreas(new[] { A(1, 103, 0, 0, 2, 2) }, new Area[0]);

        // The id isn't bounded by the four-colour palette: 103 reads back from the red channel.
        Assert.Equal(103, Px(mgr, 0, 0).Item1);
    }

    /// <summary>Colour 1 holds x 0..2 of row 0..2 on a 10-cell map.</summary>
    [Theory]
    [InlineData(3, 0, 1, true, true)]
    [InlineData(5, 5, 1, false, true)]
    [InlineData(0, 0, 1, true, false)]
    [InlineData(3, 0, 2, false, true)]
    public void PreviewReportsConnectionAndFreeCells(int x, int y, int color, bool isconn, bool isOverWrite)
    {
        // The results are (connected to own colour, all cells free). (3,0) touches colour 1 and is
        // free. (5,5) is free but apart. (0,0) overlaps colour 1. With colour 2, (3,0) touches
        // only a foreign colour.
        LandAreaMgr mgr = Map(10, Obs(10));
        mgr.UpdateAreas(new[] { A(1, 1, 0, 0, 3, 3) }, new Area[0]);

        Assert.Equal(new[] { isconn, isOverWrite }, mgr.DrawMovingLandArea(A(9, color, x, y, 2, 2)));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void EarlierAreasWinAndOverwriteKeepsTheOldEdgeColour(bool batched)
    {
        LandAreaMgr mgr = Map(10, Obs(10));
        Area[] areas = { A(1, 1, 0, 0, 4, 4), A(2, 2, 2, 2, 4, 4), A(3, 3, 0, 0, 2, 2, overwrite: true) };
        if (batched)
        {
            mgr.RebuildAreas(areas);
        }
        else
        {
            mgr.UpdateAreas(areas, new Area[0]);
        }

        // Area 2 overlaps area 1 at (2..3, 2..3), where the earlier area keeps the cells. Area 3's
        // overwrite takes (1,1) but leaves edge colour 1.
        Assert.Equal(1, mgr._paintData[mgr.Pos2Id(3, 3)]);
        Assert.Equal(2, mgr._paintData[mgr.Pos2Id(4, 4)]);
        var (color, edge, _) = Px(mgr, 1, 1);
        Assert.Equal((3, 1), (color, edge));
    }

    /// <summary>Off the map and the last row and column block; the data is read column-major, shifted by one.</summary>
    [Theory]
    [InlineData(2, 5, true)]
    [InlineData(5, 2, false)]
    [InlineData(9, 0, true)]
    [InlineData(-1, 3, true)]
    [InlineData(8, 8, false)]
    public void IsObstacleReadsTheShiftedColumnMajorGrid(int x, int y, bool blocked)
    {
        LandAreaMgr mgr = Map(10, Obs(10, (2, 5)));

        // (2,5) reads the blocked byte. (5,2) would use index 63 and is free. x = 9 is the last
        // column, and x = −1 is off the map.
        Assert.Equal(blocked, mgr.IsObstacle(x, y));
    }

    [Fact]
    public void AHighlightRequestedBeforeItsAreaIsDrawnByTheNextUpdate()
    {
        LandAreaMgr mgr = Map(10, Obs(10));
        mgr.HighlightLandArea(7);
        // Before its area exists, the highlight holds no overlay (0) alongside the wanted id 7.
        Assert.Equal((0, 7), mgr.highLight);

        mgr.UpdateAreas(new[] { A(7, 2, 1, 1, 3, 3, occupying: true) }, new Area[0]);
        GameObject shown = ObjectManager.Instance.GetObjById(mgr.highLight.Item1);
        // The next update creates the overlay for area 7 with its 3 × 3 = 9 cells, although the
        // area is occupying.
        Assert.Equal(9, Count(shown.GetComponent<MapInput>()._paintData, 7));

        mgr.CancelHighlightLandArea();
        // Cancelling resets both parts and switches the overlay off.
        Assert.Equal((0, 0), mgr.highLight);
        Assert.False(shown.activeSelf);
    }

    [Fact]
    public void ThePoolReusesRecycledObjectsOfTheSamePath()
    {
        var a = new GameObject("A").transform;
        var b = new GameObject("B").transform;
        var pool = ObjectManager.Instance;
        int first = pool.CreateOrGetObj("DynamicRes/Season/AreaMoving", a);
        int other = pool.CreateOrGetObj("DynamicRes/Season/AreaHighlight", a);
        // Recycling the same id twice is accepted and leaves the object inactive.
        pool.RecycleObj(first);
        pool.RecycleObj(first);
        Assert.False(pool.GetObjById(first).activeSelf);

        // The recycled object of the same path comes back, reparented to b and active again. With
        // none left, a new id is made, and 0 never appears as an id.
        int again = pool.CreateOrGetObj("DynamicRes/Season/AreaMoving", b);
        int fresh = pool.CreateOrGetObj("DynamicRes/Season/AreaMoving", b);

        Assert.DoesNotContain(0, new[] { first, other, fresh });
        Assert.Equal(first, again);
        Assert.Same(b, pool.GetObjById(again).transform.parent);
        Assert.True(pool.GetObjById(again).activeSelf);
        Assert.NotEqual(first, fresh);
        Assert.NotEqual(first, other);
    }
}
