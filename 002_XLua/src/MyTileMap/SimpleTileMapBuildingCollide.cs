/*
 * Keeps a rectangular grid of integer tile type IDs on the world XZ plane, where 0 means empty,
 * and lets callers set, query, count and replace cells by grid position. Grid positions map to
 * world positions through gridOrigin and gridSize, with grid y running along world Z. The grid
 * array is created lazily: Awake builds it, and most public methods build it first if it is still
 * null, which also refills the ID-to-type lookup from the tileTypes list. Export writes every
 * non-empty cell as an offset coordinate pair into a Lua-style return table. Import reads those
 * pairs back, clears the grid and marks each in-range point with type 1, while Scene gizmos draw
 * grid lines and a colored box for each cell whose type is known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace MyTileMap
{
    public class SimpleTileMapBuildingCollide : MonoBehaviour
    {
        [Header("网格设置")]
        public Vector2 gridSize = new Vector2(1f, 1f); // 网格大小
        public Vector3 gridOrigin = Vector3.zero;      // 网格原点
        /// <summary>
        /// Read when InitializeTileMap allocates the array, and by every bounds check and full-grid
        /// loop.
        /// </summary>
        public int gridWidth = 10;                     // 网格宽度
        public int gridHeight = 10;                    // 网格高度

        [Header("显示设置")]
        public bool showGrid = true;                   // 显示网格
        public Color gridColor = Color.white;          // 网格颜色
        public float gridLineWidth = 0.1f;             // 网格线宽

        [Header("调试")]
        public bool showDebugInfo = false;             // 显示调试信息

        [Header("地块类型")]
        public List<TileType> tileTypes = new List<TileType>();

        // 地图数据
        private int[,] tileTypeGrid;                    // 地块类型网格
        /// <summary>
        /// Filled from tileTypes by InitializeTileMap and RefreshAllTileVisuals; with duplicate IDs
        /// the later list entry wins, and later edits to tileTypes are not seen until one of those
        /// runs again.
        /// </summary>
        private Dictionary<int, TileType> typeIdToType = new Dictionary<int, TileType>(); // 类型ID到地块类型的映射
        private Dictionary<Vector2Int, GameObject> tileObjects = new Dictionary<Vector2Int, GameObject>(); // 地块游戏对象

        [System.Serializable]
        public class TileType
        {
            /// <summary>
            /// Key stored in the grid and the lookup; export, gizmo drawing and the clear methods
            /// treat 0 as empty.
            /// </summary>
            public int id;                              // 类型ID
            public string name;                         // 类型名称
            public Color color;                         // 类型颜色
            public Texture2D texture;                   // 类型纹理
            public Material material;                   // 地块材质
        }

        /// <summary>
        /// Serializable container that pairs the grid settings and type list with tile IDs held as
        /// one flat int array.
        /// </summary>
        [System.Serializable]
        public class SimpleTileMapData
        {
            public Vector2 gridSize;                    // 网格大小
            public Vector3 gridOrigin;                  // 网格原点
            public int gridWidth;                       // 网格宽度
            public int gridHeight;                      // 网格高度
            public List<TileType> tileTypes;            // 地块类型列表
            public int[] tileTypeArray;                 // 地块类型数组
        }

        #region Unity生命周期

        private void Awake()
        {
            // Each call to InitializeTileMap allocates a fresh all-zero grid, so running it here
            // discards nothing that callers set later.
            InitializeTileMap();
        }

        private void Start()
        {
            if (showDebugInfo)
            {
                Debug.Log(string.Format("SimpleTileMapBuildingCollide initialized: {0}x{1} grid", gridWidth, gridHeight));
            }
        }

        #endregion

        #region 初始化方法

        // 初始化地图
        private void InitializeTileMap()
        {
            // 初始化地块类型网格
            tileTypeGrid = new int[gridWidth, gridHeight];

            // 初始化类型ID到地块类型的映射
            typeIdToType.Clear();
            // The lookup is filled before the empty-list check, so for a non-empty list this is
            // the only pass.
            foreach (var type in tileTypes)
            {
                typeIdToType[type.id] = type;
            }

            // 如果没有默认地块类型，添加一些
            if (tileTypes.Count == 0)
            {
                // Defaults are added only when the list is empty; ID 0 gets a clear color, and
                // gizmos skip ID 0 anyway.
                tileTypes.Add(new TileType() { id = 0, name = "Empty", color = Color.clear });
                tileTypes.Add(new TileType() { id = 1, name = "Grass", color = Color.green });
                tileTypes.Add(new TileType() { id = 2, name = "Stone", color = Color.gray });
                tileTypes.Add(new TileType() { id = 3, name = "Water", color = Color.blue });

                // 重新添加到映射
                foreach (var type in tileTypes)
                {
                    typeIdToType[type.id] = type;
                }
            }
        }

        #endregion

        #region 核心功能方法

        // 设置地块类型
        public void SetTileType(Vector2Int gridPos, int typeId)
        {
            // Lazy initialization lets calls made before Awake still work; the grid it creates
            // starts with every cell at 0.
            if (tileTypeGrid == null)
            {
                InitializeTileMap();
            }

            // Out-of-range positions change nothing and warn only in debug mode; any in-range ID
            // is stored, even one not defined in tileTypes.
            if (!IsValidGridPosition(gridPos))
            {
                if (showDebugInfo)
                {
                    Debug.LogWarning(string.Format("Invalid grid position: {0}", gridPos));
                }
                return;
            }

            // 更新数据
            tileTypeGrid[gridPos.x, gridPos.y] = typeId;

            // 更新可视化
            UpdateTileVisual(gridPos);

            if (showDebugInfo)
            {
                Debug.Log(string.Format("Tile type set at {0} to type {1}", gridPos, typeId));
            }
        }

        // 获取地块类型
        public int GetTileType(Vector2Int gridPos)
        {
            if (tileTypeGrid == null)
            {
                InitializeTileMap();
            }

            if (!IsValidGridPosition(gridPos))
            {
                // Out-of-range positions read as 0, the same as an empty cell, so callers cannot
                // tell the two apart from this result.
                return 0; // 返回默认类型
            }
            return tileTypeGrid[gridPos.x, gridPos.y];
        }

        // 获取地块类型信息
        public TileType GetTileTypeInfo(Vector2Int gridPos)
        {
            int typeId = GetTileType(gridPos);
            // Returns null for IDs missing from the lookup; an out-of-range position reads as ID 0
            // and so yields the ID 0 entry if one exists, such as the default Empty type.
            if (!typeIdToType.ContainsKey(typeId))
            {
                return null;
            }
            return typeIdToType[typeId];
        }

        // 清除地块
        public void ClearTile(Vector2Int gridPos)
        {
            // Goes through SetTileType, so the same bounds check and debug logging apply.
            SetTileType(gridPos, 0); // 设置为空类型
        }


        // 清除所有地块
        public void ClearAllTiles()
        {
            if (tileTypeGrid == null)
            {
                InitializeTileMap();
            }

            // 清除数据
            for (int x = 0; x < gridWidth; x++)
            {
                for (int y = 0; y < gridHeight; y++)
                {
                    tileTypeGrid[x, y] = 0; // 设置为空类型
                }
            }

            // 更新可视化
            UpdateAllTileVisuals();

            if (showDebugInfo)
            {
                Debug.Log("All tiles cleared");
            }
        }

        // 简化的坐标转换方法实现
        public bool IsValidGridPosition(Vector2Int gridPos)
        {
            // Bounds are half-open: x runs 0 to gridWidth-1 and y runs 0 to gridHeight-1; with the
            // default 10x10 grid, (10, 0) is rejected.
            return gridPos.x >= 0 && gridPos.x < gridWidth &&
                   gridPos.y >= 0 && gridPos.y < gridHeight;
        }

        /// <summary>
        /// Returns the cell center at the grid origin's height: with origin zero and 1x1 cells, (2,
        /// 3) maps to (2.5, 0, 3.5).
        /// </summary>
        public Vector3 GetWorldPosition(Vector2Int gridPos)
        {
            return gridOrigin + new Vector3(
                gridPos.x * gridSize.x + gridSize.x * 0.5f,
                0,
                gridPos.y * gridSize.y + gridSize.y * 0.5f);
        }

        /// <summary>
        /// Reverse of GetWorldPosition, ignoring height. Flooring puts points just below the origin
        /// in cell -1, so z = -0.2 with 1-unit cells gives y = -1. The result is not range-checked,
        /// so pass it through IsValidGridPosition.
        /// </summary>
        public Vector2Int GetGridPosition(Vector3 worldPos)
        {
            Vector3 localPos = worldPos - gridOrigin;
            int gridX = Mathf.FloorToInt(localPos.x / gridSize.x);
            int gridY = Mathf.FloorToInt(localPos.z / gridSize.y);
            return new Vector2Int(gridX, gridY);
        }

        // 更新地块可视化
        private void UpdateTileVisual(Vector2Int gridPos)
        {
            int typeId = GetTileType(gridPos);

            // 如果类型为0（空类型），则不显示任何内容
            if (typeId == 0)
            {
                return;
            }

            // 获取类型信息
            TileType typeInfo = GetTileTypeInfo(gridPos);
        }

        // 更新所有地块可视化
        private void UpdateAllTileVisuals()
        {
            // Calls UpdateTileVisual once for each of the gridWidth * gridHeight cells, column by
            // column.
            for (int x = 0; x < gridWidth; x++)
            {
                for (int y = 0; y < gridHeight; y++)
                {
                    UpdateTileVisual(new Vector2Int(x, y));
                }
            }
        }

        // 创建地块网格
        private Mesh CreateTileMesh()
        {
            // Builds one quad the size of a single cell, centered on the local origin in the XZ
            // plane, which matches the cell centers returned by GetWorldPosition.
            Mesh mesh = new Mesh();
            mesh.name = "SimpleTileMesh";

            // 定义顶点
            Vector3[] vertices = new Vector3[]
            {
            new Vector3(-gridSize.x * 0.5f, 0, -gridSize.y * 0.5f),
            new Vector3(gridSize.x * 0.5f, 0, -gridSize.y * 0.5f),
            new Vector3(gridSize.x * 0.5f, 0, gridSize.y * 0.5f),
            new Vector3(-gridSize.x * 0.5f, 0, gridSize.y * 0.5f)
            };

            // 定义UV坐标
            Vector2[] uvs = new Vector2[]
            {
            new Vector2(0, 0),
            new Vector2(1, 0),
            new Vector2(1, 1),
            new Vector2(0, 1)
            };

            // 定义三角形索引
            int[] triangles = new int[]
            {
            0, 1, 2,
            0, 2, 3
            };

            // Vertices are assigned before triangles, because Unity checks triangle indices
            // against the current vertex array.
            mesh.vertices = vertices;
            mesh.uv = uvs;
            mesh.triangles = triangles;
            // Normals are computed from the two triangles, giving one flat normal for the quad.
            mesh.RecalculateNormals();

            return mesh;
        }

        // 创建地块材质
        private Material CreateTileMaterial(TileType typeInfo)
        {
            // Uses the built-in Standard shader; the type color tints the material, and the
            // texture is set only when the type has one.
            Material material = new Material(Shader.Find("Standard"));
            material.color = typeInfo.color;
            if (typeInfo.texture != null)
            {
                material.mainTexture = typeInfo.texture;
            }
            return material;
        }

        #endregion

        #region 数据管理方法

        // 导出地图数据
        public void ExportToFile(string filePath)
        {
            // Any exception, such as a bad path or a write error, is caught and logged, so this
            // method does not throw to its caller.
            try
            {
                // 确保地图数据已初始化
                if (tileTypeGrid == null)
                {
                    InitializeTileMap();
                }

                // 将瓦片按类型组织
                Dictionary<int, List<Vector2Int>> tilesByType = new Dictionary<int, List<Vector2Int>>();
                
                // Scans column by column, so within each type the positions are ordered by x, then
                // by y.
                for (int x = 0; x < gridWidth; x++)
                {
                    for (int y = 0; y < gridHeight; y++)
                    {
                        int typeId = tileTypeGrid[x, y];
                        if (typeId != 0) // 忽略空类型
                        {
                            if (!tilesByType.ContainsKey(typeId))
                            {
                                tilesByType[typeId] = new List<Vector2Int>();
                            }
                            tilesByType[typeId].Add(new Vector2Int(x, y));
                        }
                    }
                }

                // 构建Lua表格式
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // The length of this prefix is checked below to tell whether any entry has been
                // written yet.
                sb.Append("return {\n");

                // 按类型ID排序
                var sortedTypeIds = tilesByType.Keys.OrderBy(typeId => typeId).ToList();
                
                // The type ID itself is not written. Groups only set the output order, ascending
                // by ID, and all points end up in one flat list.
                foreach (var typeId in sortedTypeIds)
                {
                    var positions = tilesByType[typeId];
                    if (positions.Count > 0)
                    {
                        // Adds the separator between type groups; within a group a comma follows
                        // every point except the last. No newlines are written between points.
                        if (sb.Length > "return {\n".Length)
                        {
                            sb.Append(",");
                        }

                        for (int i = 0; i < positions.Count; i++)
                        {
                            // 将网格坐标转换为世界坐标（假设中心为(200, 150)）
                            int worldX = positions[i].x - 200;
                            // Fixed offsets are subtracted from the grid coordinates, so cell (5,
                            // 3) is written as {x = -195, y = -147}, and ImportFromFile adds the
                            // same amounts back.
                            int worldY = positions[i].y - 150;
                            
                            // Doubled braces are literal braces in the interpolated string; this
                            // exact spacing matches the regex used on import.
                            sb.Append($"    {{x = {worldX}, y = {worldY}}}");
                            if (i < positions.Count - 1)
                            {
                                sb.Append(",");
                            }
                        }
                    }
                }

                sb.Append("}");

                // 写入文件
                System.IO.File.WriteAllText(filePath, sb.ToString(), new System.Text.UTF8Encoding(false));
                Debug.Log("SimpleTileMapBuildingCollide data exported to: " + filePath);
            }
            catch (System.Exception e)
            {
                Debug.LogError("Failed to export SimpleTileMapBuildingCollide data: " + e.Message);
            }
        }

        // 导入地图数据
        public void ImportFromFile(string filePath)
        {
            try
            {
                // A missing file is ignored without any message, and the current grid is kept.
                if (System.IO.File.Exists(filePath))
                {
                    string content = System.IO.File.ReadAllText(filePath);

                    // 确保地图数据已初始化
                    if (tileTypeGrid == null)
                    {
                        InitializeTileMap();
                    }

                    // 清除现有地图
                    ClearAllTiles();

                    // 解析Lua表格式
                    // 移除 "return {" 和 "}"
                    content = content.Trim();
                    // Substring(8) removes exactly the eight characters of "return {".
                    if (content.StartsWith("return {"))
                    {
                        content = content.Substring(8).TrimStart();
                    }
                    if (content.EndsWith("}"))
                    {
                        content = content.Substring(0, content.Length - 1).TrimEnd();
                    }

                    // 使用正则表达式提取所有坐标点
                    var matches = System.Text.RegularExpressions.Regex.Matches(content, @"\{x\s*=\s*(-?\d+),\s*y\s*=\s*(-?\d+)\}");

                    // 默认类型ID为1（草地）
                    int defaultTypeId = 1;
                    // Counts only the points that fell inside the grid.
                    int totalAdded = 0;

                    // The pattern accepts optional spaces around '=' and after the comma, plus
                    // signed integers, so the export output is read back one point at a time.
                    foreach (System.Text.RegularExpressions.Match match in matches)
                    {
                        if (match.Groups.Count >= 3)
                        {
                            try
                            {
                                // int.Parse still throws for numbers outside the int range; the
                                // inner catch logs that point and moves on to the next match.
                                int worldX = int.Parse(match.Groups[1].Value);
                                int worldY = int.Parse(match.Groups[2].Value);
                                
                                // 将世界坐标转换回网格坐标（假设中心为(200, 150)）
                                Vector2Int gridPos = new Vector2Int(worldX + 200, worldY + 150);
                                
                                // Example: {x = -195, y = -147} becomes cell (5, 3); on a 10x10
                                // grid, {x = 0, y = 0} becomes (200, 150) and is skipped.
                                if (IsValidGridPosition(gridPos))
                                {
                                    // Every imported point becomes type 1, whatever type it had
                                    // when it was exported.
                                    SetTileType(gridPos, defaultTypeId);
                                    totalAdded++;
                                }
                                else
                                {
                                    if (showDebugInfo)
                                    {
                                        Debug.LogWarning($"导入的坐标 ({worldX}, {worldY}) 转换为网格坐标 ({gridPos.x}, {gridPos.y}) 超出网格范围 (0-{gridWidth-1}, 0-{gridHeight-1})，已跳过");
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                Debug.LogWarning($"解析坐标时出错: {match.Value}, 错误: {ex.Message}");
                            }
                        }
                    }

                    // 更新可视化
                    UpdateAllTileVisuals();

                    Debug.Log(string.Format("SimpleTileMapBuildingCollide data imported from: {0}, 共导入 {1} 个瓦片", filePath, totalAdded));
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError("Failed to import SimpleTileMapBuildingCollide data: " + e.Message + "\n" + e.StackTrace);
            }
        }

        // 刷新所有地块的可视化
        public void RefreshAllTileVisuals()
        {
            // 重新构建类型映射
            typeIdToType.Clear();
            // Only refills the ID lookup from tileTypes, so type list edits reach lookups and
            // gizmos; the grid itself is not changed.
            foreach (var type in tileTypes)
            {
                typeIdToType[type.id] = type;
            }

            if (showDebugInfo)
            {
                Debug.Log("所有瓦片可视化已刷新");
            }
        }

        // 获取地块类型统计信息
        public Dictionary<int, int> GetTypeStatistics()
        {
            if (tileTypeGrid == null) InitializeTileMap();
            // Counts every cell, empty ones included, so the values add up to gridWidth *
            // gridHeight, and IDs with no cells have no key.
            Dictionary<int, int> stats = new Dictionary<int, int>();

            for (int x = 0; x < gridWidth; x++)
            {
                for (int y = 0; y < gridHeight; y++)
                {
                    int typeId = tileTypeGrid[x, y];
                    if (stats.ContainsKey(typeId))
                    {
                        stats[typeId]++;
                    }
                    else
                    {
                        stats[typeId] = 1;
                    }
                }
            }

            return stats;
        }

        // 设置区域地块类型
        public void SetArea(Vector2Int startPos, Vector2Int endPos, int typeId)
        {
            // 确保起始位置和结束位置的顺序正确
            Vector2Int min = new Vector2Int(Mathf.Min(startPos.x, endPos.x), Mathf.Min(startPos.y, endPos.y));
            // Ordering the corners makes the area inclusive at both ends whatever the drag
            // direction: (3, 5) to (1, 2) covers x 1..3 and y 2..5, which is 12 cells.
            Vector2Int max = new Vector2Int(Mathf.Max(startPos.x, endPos.x), Mathf.Max(startPos.y, endPos.y));

            for (int x = min.x; x <= max.x; x++)
            {
                for (int y = min.y; y <= max.y; y++)
                {
                    Vector2Int pos = new Vector2Int(x, y);
                    // Cells outside the grid are skipped here, so an area lying partly off the map
                    // fills only its in-range part and logs no warnings.
                    if (IsValidGridPosition(pos))
                    {
                        SetTileType(pos, typeId);
                    }
                }
            }
        }

        // 查找所有指定类型的地块位置
        public List<Vector2Int> FindTilesOfType(int typeId)
        {
            if (tileTypeGrid == null) InitializeTileMap();
            // The result is ordered column by column; asking for 0 returns the empty cells.
            List<Vector2Int> positions = new List<Vector2Int>();

            for (int x = 0; x < gridWidth; x++)
            {
                for (int y = 0; y < gridHeight; y++)
                {
                    if (tileTypeGrid[x, y] == typeId)
                    {
                        positions.Add(new Vector2Int(x, y));
                    }
                }
            }

            return positions;
        }

        // 批量替换地块类型
        public int ReplaceTileType(int fromTypeId, int toTypeId)
        {
            if (tileTypeGrid == null) InitializeTileMap();
            // Equal IDs return 0 without touching the grid or the visuals.
            if (fromTypeId == toTypeId) return 0;

            int replacedCount = 0;

            for (int x = 0; x < gridWidth; x++)
            {
                for (int y = 0; y < gridHeight; y++)
                {
                    if (tileTypeGrid[x, y] == fromTypeId)
                    {
                        // Writes the array directly instead of calling SetTileType, so nothing is
                        // logged per cell; one full visual pass runs afterwards.
                        tileTypeGrid[x, y] = toTypeId;
                        replacedCount++;
                    }
                }
            }

            // 更新可视化
            UpdateAllTileVisuals();

            if (showDebugInfo)
            {
                Debug.Log($"批量替换完成: {fromTypeId} -> {toTypeId}, 共替换 {replacedCount} 个瓦片");
            }

            return replacedCount;
        }

        // 获取指定类型的地块数量
        public int GetTileTypeCount(int typeId)
        {
            // Gives the same number as FindTilesOfType(typeId).Count without building the list.
            if (tileTypeGrid == null) InitializeTileMap();
            int count = 0;

            for (int x = 0; x < gridWidth; x++)
            {
                for (int y = 0; y < gridHeight; y++)
                {
                    if (tileTypeGrid[x, y] == typeId)
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        #endregion

        #region 调试方法

        // 绘制网格（用于Scene视图调试）
        private void OnDrawGizmos()
        {
            // Grid lines lie at the height of gridOrigin and cover the whole gridWidth by
            // gridHeight area.
            if (showGrid)
            {
                Gizmos.color = gridColor;

                // 绘制垂直线
                for (int x = 0; x <= gridWidth; x++)
                {
                    // The loop bound is inclusive, giving gridWidth + 1 lines so the far edge is
                    // closed; each line spans the full grid depth along Z.
                    Vector3 start = gridOrigin + new Vector3(x * gridSize.x, 0, 0);
                    Vector3 end = gridOrigin + new Vector3(x * gridSize.x, 0, gridHeight * gridSize.y);
                    Gizmos.DrawLine(start, end);
                }

                // 绘制水平线
                for (int y = 0; y <= gridHeight; y++)
                {
                    Vector3 start = gridOrigin + new Vector3(0, 0, y * gridSize.y);
                    Vector3 end = gridOrigin + new Vector3(gridWidth * gridSize.x, 0, y * gridSize.y);
                    Gizmos.DrawLine(start, end);
                }
            }

            // 绘制地块（仅用于调试）
            if (tileTypeGrid != null)
            {
                // Skipped until the grid exists, for example before Awake has run.
                for (int x = 0; x < gridWidth; x++)
                {
                    for (int y = 0; y < gridHeight; y++)
                    {
                        int typeId = tileTypeGrid[x, y];
                        // Cells with ID 0, negative IDs or IDs missing from the lookup draw
                        // nothing.
                        if (typeId > 0 && typeIdToType.ContainsKey(typeId))
                        {
                            Vector3 worldPos = GetWorldPosition(new Vector2Int(x, y));
                            Gizmos.color = typeIdToType[typeId].color;
                            // Boxes fill 80 percent of each cell and sit 0.1 above the plane,
                            // leaving gaps so that neighboring cells and the grid lines stay
                            // visible.
                            Gizmos.DrawCube(worldPos + Vector3.up * 0.1f, new Vector3(gridSize.x * 0.8f, 0.1f, gridSize.y * 0.8f));
                        }
                    }
                }
            }
        }

        #endregion
    }
}
