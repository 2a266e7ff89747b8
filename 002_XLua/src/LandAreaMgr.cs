/*
 * Keeps a square grid of land-claim cells, where each cell stores the id of the area painting it
 * and area ids map to color ids, and feeds that grid to Border.ComputeState and
 * Border.TextureCreater to build a border texture. Callers pass a whole list of areas to
 * UpdateAreas, which refreshes cell by cell, or to RebuildAreas, which collects dirty cells and
 * refreshes them once. Both undo the previous list, then paint plain areas into the grid and spawn
 * pooled MapInput objects for occupying areas. Non-overwriting areas with a nonzero order spread
 * by a breadth-first fill from the rectangle's center that stops at obstacles read from obsData.
 * The texture is applied in Update whenever NeedApply is set.
 */
using System;
using CodeCore;
using FensaVio;
using UnityEngine;
using XLua;
using Color = UnityEngine.Color;
using Debug = UnityEngine.Debug;
using Texture2D = UnityEngine.Texture2D;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;

using System.Collections.Generic;

[XLua.LuaCallCSharp]
public class LandAreaMgr : MonoBehaviour, ILandAreaMgr
{
    /// <summary>
    /// mapSize must be set before Awake, which sizes every grid array as mapSize * mapSize.
    /// </summary>
    public int unionNum;
    public int mapSize;

    /// <summary>
    /// Area id painted on each cell, indexed row-major as in Pos2Id; 0 means unclaimed.
    /// </summary>
    public int[] _paintData;
    /// <summary>
    /// Per-cell edge color override; -1 means none, so GetEdgeColorId falls back to the cell's area
    /// color. Overwriting areas store here the color the cell showed before.
    /// </summary>
    public int[] _edgeColorId;
    public float[] _mapState;
    public Color[] _colors;
    /// <summary>
    /// The 0 -&gt; 0 entry makes unclaimed cells resolve to color 0. Lookups written as
    /// _areaId2ColorId[_paintData[index]] need an entry for every id present in _paintData.
    /// </summary>
    public Dictionary<int, int> _areaId2ColorId = new() { { 0, 0 } }; 
    public Dictionary<int, bool> _isAreaOccupying = new();
    public Border.ComputeState _compute;
    public Border.TextureCreater _creater;

    static readonly int FillAlphaId = Shader.PropertyToID("_FillAlpha");
    static readonly int SolidLineWidthId = Shader.PropertyToID("_SolidLineWidth");

    /// <summary>
    /// One claim: a rectangle from (startX, startY) of width by length cells, painted with areaId
    /// and drawn with colorId. With order 0 or overwrite set the whole rectangle is painted;
    /// otherwise only the cells a flood fill reaches.
    /// </summary>
    public class LandArea
    {
        public long order;
        public int startX;
        public int startY;
        public int width;
        public int length;
        public int colorId;
        public int areaId;
        public bool isOccupying;
        public bool isFort;
        public bool isSafeZone;
        // 是否覆盖其他圈地
        public bool overwrite;
    }
    
    /// <summary>
    /// Obstacle bytes; when left empty they are loaded from the basemap resource in Awake.
    /// </summary>
    public byte[] obsData;
    public string areaSinglePath = "DynamicRes/Season/AreaSingle";
    public string areaMovingPath = "DynamicRes/Season/AreaMoving";
    /// <summary>
    /// Pooled key of the moving preview object, -1 when there is none.
    /// </summary>
    public int movingArea = -1;
    public string areaHighlightPath = "DynamicRes/Season/AreaHighlight";
    /// <summary>
    /// Item1 is the pooled highlight object key, 0 when none; Item2 is the requested area id, which
    /// stays set when no object could be made so the next area update can retry.
    /// </summary>
    public (int, int) highLight = (0, 0);
    
    /// <summary>
    /// Every TraverseArea call shares these and clears them on entry, so an isValid callback must
    /// not start another traversal. The queue makes the fill breadth-first.
    /// </summary>
    HashSet<int> traversed = new();
    Queue<int> queue = new();
    /// <summary>
    /// Order matters here: arrays first, then the compute state gets this manager and the size
    /// before InitTexture, and the texture creater receives the compute state only after that.
    /// NeedApply makes the first Update push the bound texture.
    /// </summary>
    public void Awake()
    {

        _paintData = new int[mapSize * mapSize];
        _edgeColorId = new int[mapSize * mapSize];
        for (int i = 0; i < _edgeColorId.Length; i++)
        {
            _edgeColorId[i] = -1;
        }

        _mapState = new float[mapSize * mapSize];
        
        transform.localScale = new Vector3(mapSize, mapSize, mapSize);
        GetComponent<MeshRenderer>().material.SetInt("_CellNum", mapSize);

        _compute = new Border.ComputeState();
        _creater = new Border.TextureCreater();

        _compute.SetDate(this, mapSize);
        _compute.InitTexture();
        
        _creater.SetDate(this, mapSize, _compute);

        // 绑定贴图
        GetComponent<MeshRenderer>().material.SetTexture("_MainTex", _creater.Texture);
        _creater.NeedApply = true;
        if (obsData == null || obsData.Length == 0)
        {
            obsData = ResMgr.LoadTextBytes("DynamicRes/Season/basemap.bytes");
        }
    }

    public void SetAreaStyle(float fillAlpha, float lineWidth)
    {
        var material = GetComponent<MeshRenderer>().material;
        material.SetFloat(FillAlphaId, fillAlpha);

        material.SetFloat(SolidLineWidthId, lineWidth);
    }

    public void SetColors(Color[] colors)
    {
        _colors = colors;
        GetComponent<MeshRenderer>().material.SetColorArray("_Colors", _colors);
    }

    /// <summary>
    /// Reads the cell's area id, 0 when unclaimed, and maps it to a color; an id without an entry
    /// logs an error and yields color 0.
    /// </summary>
    public int GetColorId(int index)
    {
        int areaId = 0;
        if(_paintData[index] != 0)
        {
            areaId = _paintData[index];
        }
        if (!_areaId2ColorId.ContainsKey(areaId))
        {
            Debug.LogError($"areaId不存在{areaId}");
            return 0;
        }
        return _areaId2ColorId[areaId];
    }

    public int GetEdgeColorId(int index)
    {
        // Example: a cell overwritten while it showed color 2 keeps returning 2 here even though
        // its area id has changed.
        var colorId = _edgeColorId[index];
        if (colorId < 0)
        {
            return GetColorId(index);
        }
        return colorId;
    }

    public int[] PaintData => _paintData;
    public float[] MapState => _mapState;

    public bool WithinMap(int x) => x >= 0 && x < mapSize;

    public bool WithinMap(int x, int y) => WithinMap(x) && WithinMap(y);

    /// <summary>
    /// 返回地块是否是障碍
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns>true=有障碍，不可绘制，false=没有障碍可以绘制</returns>
    public bool IsObstacle(int x, int y)
    {
        // Cells outside the map count as blocked, so fills never leave it; without obstacle data
        // nothing inside the map is blocked.
        if (!WithinMap(x, y)) return true;
        if (obsData == null || obsData.Length == 0) return false;
        // The obstacle grid is shifted by one cell and indexed x-major. With mapSize 10, cell
        // (2,3) reads obsX 3, obsY 4, index 4 + 3 * 10 = 34. Cells in the last row or column push
        // obsX or obsY to mapSize and count as blocked.
        int obsX = x + 1;
        int obsY = y + 1;
        if (obsX >= mapSize || obsY >= mapSize) return true;

        int obsIndex = obsY + obsX * mapSize;
        if (obsIndex < 0 || obsIndex >= obsData.Length) return true;
        //  0=阻挡，1=不阻挡
        return obsData[obsIndex] == 0;
    }

    /// <summary>
    /// _areas holds the plain areas of the current list; _occupyingAreas maps an occupying area id
    /// to the area and the key of its pooled MapInput object.
    /// </summary>
    public Dictionary<int, LandArea> _areas = new();
    public Dictionary<int, (LandArea, int)> _occupyingAreas = new(); //区域Id，所属圈地Id
    public LandArea[] areasOld = Array.Empty<LandArea>();

    /// <summary>
    /// Writes nothing into _paintData: the area is drawn only by its own MapInput object, whose
    /// predicate decides which cells belong to it.
    /// </summary>
    public void DrawOccupyingLandArea(LandArea area)
    {
        _areaId2ColorId[area.areaId] = area.colorId;
        var objKey = ObjectManager.Instance.CreateOrGetObj(areaSinglePath, transform.parent);
        var obj = ObjectManager.Instance.GetObjById(objKey);

        HashSet<int> points = new();
        // Areas flagged isSafeZone take every in-map cell of their rectangle, whatever the
        // obstacles or paint.
        if (area.isSafeZone)
        {
            for (int x = 0; x < area.width; x++)
            {
                for (int y = 0; y < area.length; y++)
                {
                    int targetX = area.startX + x;
                    int targetY = area.startY + y;

                    if (WithinMap(targetX, targetY))
                    {
                        points.Add(Pos2Id(targetX, targetY));
                    }
                }
            }
            obj.GetComponent<MapInput>().Init(area.startX, area.startY, area.width, area.length, area.areaId, area.colorId, _colors,
                (x, y) => points.Contains(Pos2Id(x, y)));
        }
        else
        {
            // The fill passes through every non-obstacle cell, including cells of other colors,
            // but collects only unclaimed cells or cells whose area has this area's color.
            TraverseArea(area.startX, area.startY, area.width, area.length, (x, y) =>
            {
                int index = Pos2Id(x, y);
                if (!IsObstacle(x, y))
                {
                    if (_paintData[index] == 0 || _areaId2ColorId[_paintData[index]] == _areaId2ColorId[area.areaId])
                    {
                        points.Add(index);
                    }
                }
                return !IsObstacle(x, y);
            });
            // The predicate also runs later, at Init and whenever HighlightLandArea reuses it, and
            // requires the cell to be unclaimed at that moment, so cells painted since are left
            // out.
            obj.GetComponent<MapInput>().Init(area.startX, area.startY, area.width, area.length, area.areaId, area.colorId, _colors,
                (x, y) =>
                {
                    int index = Pos2Id(x, y);
                    return points.Contains(Pos2Id(x, y)) && _paintData[index] == 0;
                });
        }

        // Stored so the next area update can recycle the object and HighlightLandArea can reuse
        // its predicate.
        _occupyingAreas[area.areaId] = (area, objKey);
    }

    public void RemoveMovingLandArea()
    {
        if (movingArea != -1)
        {
            ObjectManager.Instance.RecycleObj(movingArea);
            movingArea = -1;
        }
    }

    /// <summary>
    /// Draws a preview that replaces any earlier one and returns two flags about where the area
    /// could go.
    /// </summary>
    public bool[] DrawMovingLandArea(LandArea area)
    {
        RemoveMovingLandArea();
        var objKey = ObjectManager.Instance.CreateOrGetObj(areaMovingPath, transform.parent);
        var obj = ObjectManager.Instance.GetObjById(objKey);
        bool isconn = false;
        bool isOverWrite = false;
        HashSet<int> points = new();
        // Unlike the occupying fill, this one spreads only through cells that are unclaimed or
        // already of area.colorId, so it collects the connected region reachable without crossing
        // another color.
        TraverseArea(area.startX, area.startY, area.width, area.length, (x, y) =>
        {
            int index = Pos2Id(x, y);
            if (!IsObstacle(x, y))
            {
                if (_paintData[index] == 0 || _areaId2ColorId[_paintData[index]] == area.colorId)
                {
                    points.Add(index);
                }
            }
            return !IsObstacle(x, y) && (_paintData[index] == 0 || _areaId2ColorId[_paintData[index]] == area.colorId);
        });
        // Flag 0 is true when any collected cell has a cell of area.colorId in its 3x3
        // neighbourhood, and a collected cell already of that color counts by itself; flag 1 is
        // true when at least one collected cell is unclaimed.
        foreach (var index in points)
        {
            if (_paintData[index] == 0)
            {
                isOverWrite = true;
            }
            // Isconnected starts its own traversal; this runs only after the outer traversal has
            // returned, so the shared queue and set are free.
            if (Isconnected(Id2X(index), Id2Y(index), area.colorId))
            {
                isconn = true;
            }
        }
        obj.GetComponent<MapInput>().Init(area.startX, area.startY, area.width, area.length, area.areaId, area.colorId, _colors,
            (x, y) =>
            {
                int index = Pos2Id(x, y);
                return points.Contains(Pos2Id(x, y)) && _paintData[index] == 0;
            });

        movingArea = objKey;
        return new bool[] { isconn, isOverWrite };
    }

    /// <summary>
    /// Checks the 3x3 window around (x,y): start x - 1 with width 3 puts the traversal center on
    /// (x,y), and the callback returns true so every in-map cell of the window is visited. Color 0
    /// matches any unclaimed neighbour.
    /// </summary>
    public bool Isconnected(int x, int y, int color)
    {
        bool isconn = false;
        TraverseArea(x - 1, y - 1, 3, 3, (i, j) =>
        {
            int index = Pos2Id(i, j);
            if(_areaId2ColorId[_paintData[index]] == color)
            {
                isconn = true;
            }

            return true;
        });
        return isconn;
    }

    public void HighlightLandArea(int areaId)
    {
        if (highLight.Item1 != 0)
        {
            ObjectManager.Instance.RecycleObj(highLight.Item1);
        }
        // The object key is reset to 0 while the requested id is kept, so a failed lookup below
        // leaves a pending request.
        highLight = (0, areaId);

        if (_areas.ContainsKey(areaId))
        {
            var area = _areas[areaId];

            int objKey = ObjectManager.Instance.CreateOrGetObj(areaHighlightPath, transform.parent);
            highLight.Item1 = objKey;
            var obj = ObjectManager.Instance.GetObjById(objKey).GetComponent<MapInput>();
            // Plain areas highlight exactly the cells painted with this id.
            obj.Init(area.startX, area.startY, area.width, area.length, area.areaId, area.colorId, _colors,
                (x, y) =>
                {
                    var index = Pos2Id(x, y);
                    return _paintData[index] == areaId;
                });
        }
        else if (_occupyingAreas.ContainsKey(areaId))
        {
            var area = _occupyingAreas[areaId].Item1;
            int objKey = ObjectManager.Instance.CreateOrGetObj(areaHighlightPath, transform.parent);
            highLight.Item1 = objKey;
            var obj = ObjectManager.Instance.GetObjById(objKey).GetComponent<MapInput>();
            // Occupying areas reuse the predicate of their own MapInput object, so the highlight
            // covers the same cells.
            Func<int, int, bool> isValid = ObjectManager.Instance.GetObjById(_occupyingAreas[areaId].Item2).GetComponent<MapInput>().isValid;
            obj.Init(area.startX, area.startY, area.width, area.length, area.areaId, area.colorId, _colors, isValid);
        }
    }

    /// <summary>
    /// Row-major: with mapSize 10, (3,4) gives 43, and Id2X(43) = 3, Id2Y(43) = 4. Callers check
    /// bounds first, since off-map coordinates land on another cell.
    /// </summary>
    public int Pos2Id(int x, int y) => mapSize * y + x;
    public int Id2X(int id) => id % mapSize;
    public int Id2Y(int id) => id / mapSize;

    /// <summary>
    /// 遍历区域
    /// </summary>
    /// <param name="startX"></param>
    /// <param name="startY"></param>
    /// <param name="wdith"></param>
    /// <param name="length"></param>
    /// <param name="isValid"></param>
    public void TraverseArea(int startX, int startY, int wdith, int length, Func<int, int, bool> isValid)
    {
        // Example: startX 10 and width 5 give centerX 12 and an exclusive endX of 15.
        int centerX = startX + wdith / 2;
        int centerY = startY + length / 2;
        int endX = startX + wdith;
        int endY = startY + length;
        // Bounds are clamped to the map; the end values stay exclusive and are capped at mapSize -
        // 1.
        startX = Math.Max(0, startX);
        startY = Math.Max(0, startY);
        endX = Math.Min(mapSize - 1, endX);
        endY = Math.Min(mapSize - 1, endY);
        traversed.Clear();
        queue.Clear();
        // When the center is off the map, isValid is never called.
        if (!WithinMap(centerX, centerY))
        {
            return;
        }

        var index = Pos2Id(centerX, centerY);
        queue.Enqueue(index);
        traversed.Add(index);

        while (queue.Count > 0)
        {
            int curPos = queue.Dequeue();

            var curX = Id2X(curPos);
            var curY = Id2Y(curPos);

            // isValid runs once for each dequeued cell and only gates expansion: a cell returning
            // false is still visited but queues no neighbours, so callbacks also see cells one
            // step past the valid region. Neighbours include diagonals.
            if (isValid(curX, curY))
            {
                for (int i = -1; i <= 1; i++)
                {
                    for (int j = -1; j <= 1; j++)
                    {
                        int nextX = curX + i;
                        int nextY = curY + j;

                        int nextIndex = Pos2Id(nextX, nextY);
                        if (nextX >= startX && nextY >= startY && nextX < endX && nextY < endY)
                        {
                            // Marking on enqueue keeps each cell queued at most once.
                            if (!traversed.Contains(nextIndex))
                            {
                                traversed.Add(nextIndex);
                                queue.Enqueue(nextIndex);
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Cells changed during RebuildAreas, and those cells plus their eight neighbours, which are
    /// the ones recomputed.
    /// </summary>
    readonly HashSet<int> _dirtyCells = new();
    readonly HashSet<int> _affectedCells = new();

    /// <summary>
    /// 计算landArea属于哪个玩家
    /// </summary>
    /// <param name="areas"></param>
    public void UpdateAreas(LandArea[] areas, LandArea[] deletes)
    {
        // Undoes the previous list, then paints the new one in array order: earlier
        // non-overwriting areas win unclaimed cells, and later overwriting areas repaint them.
        _areas.Clear();
        foreach (var areaOld in areasOld)
        {
            if (_occupyingAreas.ContainsKey(areaOld.areaId))
            {
                ObjectManager.Instance.RecycleObj(_occupyingAreas[areaOld.areaId].Item2);
                _occupyingAreas.Remove(areaOld.areaId);
            }
            else
            {
                // ClearArea resets every cell of the old rectangle, including cells another area
                // still paints.
                ClearArea(areaOld.startX, areaOld.startY, areaOld.width, areaOld.length);
            }
        }
        // Kept so the next call can undo this list.
        areasOld = areas;
        
        foreach (var area in areas)
        {
            if (area.isOccupying)
            {
                DrawOccupyingLandArea(area);
            }
            else
            {
                UpdateArea(area);
            }
        }
        
        // Retries a highlight request that found no area last time.
        if (highLight.Item1 == 0 && highLight.Item2 != 0)
        {
            HighlightLandArea(highLight.Item2);
        }
        
        _creater.NeedApply = true;
    }

    /// <summary>
    /// Gives the same painting order as UpdateAreas, but records changed cells and recomputes each
    /// affected cell once in FlushDirtyCells instead of once per change.
    /// </summary>
    public void RebuildAreas(LandArea[] areas)
    {
        _dirtyCells.Clear();

        foreach (var areaOld in areasOld)
        {
            if (_occupyingAreas.ContainsKey(areaOld.areaId))
            {
                ObjectManager.Instance.RecycleObj(_occupyingAreas[areaOld.areaId].Item2);
                _occupyingAreas.Remove(areaOld.areaId);
            }
            else
            {
                // Only cells that were claimed are reset and marked dirty.
                MarkAreaCleared(areaOld);
            }
        }

        _areas.Clear();
        areasOld = areas;

        foreach (var area in areas)
        {
            if (area.isOccupying)
            {
                DrawOccupyingLandArea(area);
            }
            else
            {
                FillArea(area);
            }
        }

        FlushDirtyCells();

        if (highLight.Item1 == 0 && highLight.Item2 != 0)
        {
            HighlightLandArea(highLight.Item2);
        }

        _creater.NeedApply = true;
    }

    void MarkAreaCleared(LandArea area)
    {
        for (int x = 0; x < area.width; x++)
        {
            for (int y = 0; y < area.length; y++)
            {
                int targetX = area.startX + x;
                int targetY = area.startY + y;
                if (!WithinMap(targetX, targetY))
                {
                    continue;
                }

                int index = Pos2Id(targetX, targetY);
                if (_paintData[index] != 0)
                {
                    _paintData[index] = 0;
                    _edgeColorId[index] = -1;
                    _dirtyCells.Add(index);
                }
            }
        }
    }

    void FillArea(LandArea area)
    {
        // The color is registered first so the fill's comparisons against
        // _areaId2ColorId[area.areaId] see this area's color.
        _areaId2ColorId[area.areaId] = area.colorId;
        _areas[area.areaId] = area;

        HashSet<int> points = new();
        if (area.order != 0 && !area.overwrite)
        {
            TraverseArea(area.startX, area.startY, area.width, area.length, (x, y) =>
            {
                int index = Pos2Id(x, y);
                if (!IsObstacle(x, y))
                {
                    if (_paintData[index] == 0 || _areaId2ColorId[_paintData[index]] == _areaId2ColorId[area.areaId])
                    {
                        points.Add(index);
                    }
                }
                return !IsObstacle(x, y);
            });
        }

        for (int x = 0; x < area.width; x++)
        {
            for (int y = 0; y < area.length; y++)
            {
                int targetX = area.startX + x;
                int targetY = area.startY + y;
                if (!WithinMap(targetX, targetY))
                {
                    continue;
                }

                int index = Pos2Id(targetX, targetY);
                // Non-overwriting areas with a nonzero order paint only cells the fill reached.
                if (area.order != 0 && !area.overwrite && !points.Contains(index))
                {
                    continue;
                }

                // Non-overwriting areas claim only unclaimed cells; overwriting areas claim every
                // cell in the rectangle.
                if (_paintData[index] == 0 || area.overwrite)
                {
                    // Overwrite keeps the previous look on the edge: a cell of area 5 with color 2
                    // and no override, overwritten by area 9, gets edge color 2 and paint 9; an
                    // unclaimed cell gets edge color 0.
                    _edgeColorId[index] = area.overwrite ? GetEdgeColorId(index) : -1;
                    _paintData[index] = area.areaId;
                    _dirtyCells.Add(index);
                }
            }
        }
    }

    void FlushDirtyCells()
    {
        if (_dirtyCells.Count == 0)
        {
            return;
        }

        // The set removes duplicates, so a neighbour shared by several dirty cells is recomputed
        // once.
        _affectedCells.Clear();
        foreach (var pos in _dirtyCells)
        {
            AddAffectedCell(pos);
            AddAffectedCell(_compute.GetLeftIndex(pos));
            AddAffectedCell(_compute.GetRightIndex(pos));
            AddAffectedCell(_compute.GetUpIndex(pos));
            AddAffectedCell(_compute.GetDownIndex(pos));
            AddAffectedCell(_compute.GetLeftUpIndex(pos));
            AddAffectedCell(_compute.GetLeftDownIndex(pos));
            AddAffectedCell(_compute.GetRightUpIndex(pos));
            AddAffectedCell(_compute.GetRightDownIndex(pos));
        }

        foreach (var pos in _affectedCells)
        {
            // For each cell the compute state is updated before its pixel.
            _compute.Compute(pos);
            _creater.UpdatePixel(pos);
        }

        _dirtyCells.Clear();
        _affectedCells.Clear();
    }

    void AddAffectedCell(int pos)
    {
        // An index of -1 is dropped.
        if (pos != -1)
        {
            _affectedCells.Add(pos);
        }
    }


    
    /// <summary>
    /// Clears the requested id as well, so later area updates do not restore the highlight.
    /// </summary>
    public void CancelHighlightLandArea()
    {
        if (highLight.Item1 != 0)
        {
            ObjectManager.Instance.RecycleObj(highLight.Item1);
        }
        highLight = (0, 0);
    }

    /// <summary>
    /// Selects cells exactly as FillArea does, but pushes each change to the compute state and
    /// texture creater at once.
    /// </summary>
    public void UpdateArea(LandArea area)
    {
        _areaId2ColorId[area.areaId] = area.colorId;
        _areas[area.areaId] = area;

        HashSet<int> points = new();
        if (area.order != 0 && !area.overwrite)
        {
            TraverseArea(area.startX, area.startY, area.width, area.length, (x, y) =>
            {
                int index = Pos2Id(x, y);
                if (!IsObstacle(x, y))
                {
                    if (_paintData[index] == 0 || _areaId2ColorId[_paintData[index]] == _areaId2ColorId[area.areaId])
                    {
                        points.Add(index);
                    }
                }
                return !IsObstacle(x, y);
            });
        }
        for (int x = 0; x < area.width; x++)
        {
            for (int y = 0; y < area.length; y++)
            {
                var targetX = area.startX + x;
                var targetY = area.startY + y;
                if (!WithinMap(targetX, targetY))
                {
                    continue;
                }

                int index = Pos2Id(targetX, targetY);
                if (area.order !=0 && !area.overwrite && !points.Contains(index)) continue;
                if (_paintData[index] == 0 || area.overwrite)
                {
                    _edgeColorId[index] = area.overwrite ? GetEdgeColorId(index) : -1;
                    _paintData[index] = area.areaId;
                    _compute.UpDateChange(index);
                    _creater.UpDateChange(index);
                }
            }
        }


    }

    /// <summary>
    /// Resets every in-map cell of the rectangle, whoever painted it, and pushes each change at
    /// once.
    /// </summary>
    public void ClearArea(int startX, int startY, int width, int length)
    {
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < length; y++)
            {
                var targetX = startX + x;
                var targetY = startY + y;
                if (!WithinMap(targetX, targetY))
                {
                    continue;
                }

                int index = Pos2Id(targetX, targetY);
                _paintData[index] = 0;
                _edgeColorId[index] = -1;
                _compute.UpDateChange(index);
                _creater.UpDateChange(index);
            }
        }
    }

    public void Update()
    {
        // The texture is applied only on frames where a change set the flag.
        if (_creater.NeedApply)
        {
            _creater.Apply();
        }
    }
}
