/*
 * Keeps a rectangular grid of integer tile-type IDs laid out on the world XZ plane, plus a lookup
 * from each ID to its type definition (color, texture, material). Awake builds the grid and
 * lookup, and the public getters and setters run the same initialization lazily if the grid is
 * still null, so they also work before Awake. Cell-to-world conversions use gridOrigin and
 * gridSize, with grid y mapping to world z. Export and import write the settings, the type list
 * and a flattened copy of the grid as JSON through JsonUtility. Tiles appear only as gizmos in
 * OnDrawGizmos, and only while showDebugInfo is on.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using System;

namespace MyTileMap
{
    public class SimpleTileMap : MonoBehaviour
    {
        [Header("网格设置")]
        public Vector2 gridSize = new Vector2(1f, 1f); // 每个格子的世界尺寸
        public Vector3 gridOrigin = Vector3.zero; // 网格原点位置
        /// <summary>
        /// tileTypeGrid takes its size from gridWidth and gridHeight only when InitializeTileMap
        /// runs, which also wipes every cell.
        /// </summary>
        public int gridWidth = 10; // 网格宽度（x轴格子数）
        public int gridHeight = 10; // 网格高度（y轴格子数）

        [Header("显示设置")]
        public bool showGrid = true; // 是否显示网格
        public Color gridColor = Color.white; // 网格颜色
        public float gridLineWidth = 0.1f; // 网格线宽度

        [Header("地块类型")]
        public List<TileType> tileTypes = new List<TileType>(); // 地块类型列表

        [Header("调试")]
        public bool showDebugInfo = false; // 是否显示调试信息

        [Header("显示坐标")]
        public bool showTextPos = false;
        
        // 地块类型定义
        [System.Serializable]
        public class TileType
        {
            /// <summary>
            /// ID 0 is treated as empty throughout: ClearTile writes it, out-of-range reads return
            /// it, and the gizmo pass skips it.
            /// </summary>
            public int id; // 类型ID
            public string name; // 类型名称
            public Color color; // 显示颜色
            public Texture2D texture; // 纹理（可选）
            public Material material; // 材质（可选）
        }

        // 瓦片数据类
        [System.Serializable]
        public class SimpleTileMapData
        {
            /// <summary>
            /// These copies of the component's settings let an import rebuild the grid with the
            /// same layout and types.
            /// </summary>
            public Vector2 gridSize;
            public Vector3 gridOrigin;
            public int gridWidth;
            public int gridHeight;
            public List<TileType> tileTypes;
            /// <summary>
            /// Cell (x, y) is stored at x + y * gridWidth, so x varies fastest; with width 10, cell
            /// (3, 2) sits at index 23.
            /// </summary>
            public int[] tileTypeArray; // 展平的二维数组
        }
        
        // 存储地块数据
        private int[,] tileTypeGrid; // 存储每个格子的类型ID
        /// <summary>
        /// Derived from tileTypes and rebuilt only by InitializeTileMap and RefreshAllTileVisuals,
        /// so edits to tileTypes are invisible to lookups until one of those runs.
        /// </summary>
        private Dictionary<int, TileType> typeIdToType = new Dictionary<int, TileType>();

        // 存储创建的地块物体
        private Dictionary<Vector2Int, GameObject> tileObjects = new Dictionary<Vector2Int, GameObject>();

        /// <summary>
        /// Any cells set before Awake are lost here, because InitializeTileMap allocates a new
        /// zero-filled grid.
        /// </summary>
        void Awake()
        {
            InitializeTileMap();
        }

        void Start()
        {
            if (showDebugInfo)
            {
                Debug.Log($"SimpleTileMap initialized: {gridWidth}x{gridHeight} grid");
            }
        }

        // 初始化地块地图
        private void InitializeTileMap()
        {
            // 初始化地块类型映射
            tileTypeGrid = new int[gridWidth, gridHeight];

            // The freshly allocated array is all zeros, so every cell starts as type 0. Clearing
            // the lookup drops IDs that are no longer in tileTypes.
            typeIdToType.Clear();
            foreach (var type in tileTypes)
            {
                typeIdToType[type.id] = type;
            }

            // 如果没有定义任何类型，创建一些默认类型
            if (tileTypes.Count == 0)
            {
                // Defaults are added only when the list is empty, and the Empty type uses ID 0 to
                // match the convention used everywhere else.
                tileTypes.Add(new TileType() { id = 0, name = "Empty", color = Color.clear });
                tileTypes.Add(new TileType() { id = 1, name = "Grass", color = Color.green });
                tileTypes.Add(new TileType() { id = 2, name = "Stone", color = Color.gray });
                tileTypes.Add(new TileType() { id = 3, name = "Water", color = Color.blue });

                // The first fill loop ran over an empty list, so the lookup has to be filled again
                // from the new defaults.
                foreach (var type in tileTypes)
                {
                    typeIdToType[type.id] = type;
                }
            }
        }

        // 设置指定网格位置的地块类型
        public void SetTileType(Vector2Int gridPos, int typeId)
        {
            // Lazy initialization lets this run before Awake. It does not check typeId against the
            // known types, so any integer can be stored.
            if (tileTypeGrid == null)
            {
                InitializeTileMap();
            }

            // Out-of-range positions are ignored without throwing, and they are only reported when
            // showDebugInfo is on.
            if (!IsValidGridPosition(gridPos))
            {
                if (showDebugInfo)
                {
                    Debug.LogWarning($"Invalid grid position: {gridPos}");
                }
                return;
            }

            // 设置类型
            tileTypeGrid[gridPos.x, gridPos.y] = typeId;

            // 更新视觉表现
            UpdateTileVisual(gridPos);

            if (showDebugInfo)
            {
                Debug.Log($"Tile type set at {gridPos} to type {typeId}");
            }
        }

        // 获取指定网格位置的地块类型
        public int GetTileType(Vector2Int gridPos)
        {
            if (tileTypeGrid == null)
            {
                InitializeTileMap();
            }

            if (!IsValidGridPosition(gridPos))
            {
                // Returning 0 makes an outside position indistinguishable from an empty cell; call
                // IsValidGridPosition to tell the two apart.
                return 0; // 返回空类型
            }

            return tileTypeGrid[gridPos.x, gridPos.y];
        }

        // 获取地块类型信息
        public TileType GetTileTypeInfo(Vector2Int gridPos)
        {
            // Yields null for any stored ID with no matching definition, including 0 if no type
            // uses that id.
            int typeId = GetTileType(gridPos);
            if (!typeIdToType.ContainsKey(typeId))
            {
                return null;
            }

            return typeIdToType[typeId];
        }

        // 清除指定网格位置的地块
        public void ClearTile(Vector2Int gridPos)
        {
            // Goes through SetTileType, so the same bounds check and debug logging apply.
            SetTileType(gridPos, 0);
        }

        // 清除所有地块
        public void ClearAllTiles()
        {
            if (tileTypeGrid == null)
            {
                InitializeTileMap();
            }

            // 重置所有地块为空
            for (int x = 0; x < gridWidth; x++)
            {
                for (int y = 0; y < gridHeight; y++)
                {
                    tileTypeGrid[x, y] = 0;
                }
            }

            // 刷新所有视觉表现
            UpdateAllTileVisuals();

            if (showDebugInfo)
            {
                Debug.Log("All tiles cleared");
            }
        }

        // 检查网格位置是否有效
        public bool IsValidGridPosition(Vector2Int gridPos)
        {
            // Bounds are half-open: with gridWidth 10, valid x values are 0 to 9.
            return gridPos.x >= 0 && gridPos.x < gridWidth &&
                   gridPos.y >= 0 && gridPos.y < gridHeight;
        }

        // 获取网格位置对应的世界坐标
        public Vector3 GetWorldPosition(Vector2Int gridPos)
        {
            // Gives the cell centre at the height of gridOrigin. With origin zero and size (1, 1),
            // cell (2, 3) maps to (2.5, 0, 3.5). The position is not bounds-checked.
            return gridOrigin + new Vector3(
                gridPos.x * gridSize.x + gridSize.x * 0.5f,
                0,
                gridPos.y * gridSize.y + gridSize.y * 0.5f
            );
        }

        // 获取世界坐标对应的网格位置
        public Vector2Int GetGridPosition(Vector3 worldPos)
        {
            // Inverse of GetWorldPosition; world y is ignored, and (2.5, 0, 3.5) maps back to (2,
            // 3).
            Vector3 localPos = worldPos - gridOrigin;
            // Floor rather than truncation, so a local x of -0.2 becomes -1 instead of 0. The
            // result is not clamped, so validate it before use.
            int x = Mathf.FloorToInt(localPos.x / gridSize.x);
            int y = Mathf.FloorToInt(localPos.z / gridSize.y);

            return new Vector2Int(x, y);
        }

        // 更新地块视觉表现
        private void UpdateTileVisual(Vector2Int gridPos)
        {
            // 简化版本不需要更新单个地块的视觉表现
            // 而是在OnDrawGizmos中统一绘制
            if (GetTileType(gridPos) == 0) return; // 不为空类型时才需要可视化处理
            
            // 在这个简化版本中，我们不单独为每个瓦片创建游戏物体
            var tileInfo = GetTileTypeInfo(gridPos);
        }

        // 更新所有地块的视觉表现
        private void UpdateAllTileVisuals()
        {
            // Visits every in-bounds cell, in the same x-outer, y-inner order as the other
            // whole-grid loops.
            for (int x = 0; x < gridWidth; x++)
            {
                for (int y = 0; y < gridHeight; y++)
                {
                    UpdateTileVisual(new Vector2Int(x, y));
                }
            }
        }

        // 创建瓦片网格
        private Mesh CreateTileMesh()
        {
            Mesh mesh = new Mesh();
            mesh.name = "SimpleTileMesh";

            // A single cell-sized quad centred on its local origin and lying flat in the XZ plane.
            Vector3[] vertices = {
                new Vector3 (-gridSize.x/2, 0, -gridSize.y/2),
                new Vector3 (gridSize.x/2, 0, -gridSize.y/2),
                new Vector3 (gridSize.x/2, 0, gridSize.y/2),
                new Vector3 (-gridSize.x/2, 0, gridSize.y/2)
            };

            // UV corners follow the vertex order, so a texture spans the whole quad once.
            Vector2[] uv = {
                new Vector2 (0, 0),
                new Vector2 (1, 0),
                new Vector2 (1, 1),
                new Vector2 (0, 1)
            };

            // Two triangles share the diagonal from vertex 0 to vertex 2.
            int[] triangles = { 0, 1, 2, 0, 2, 3 };

            mesh.vertices = vertices;
            mesh.uv = uv;
            mesh.triangles = triangles;
            mesh.RecalculateNormals();

            return mesh;
        }

        // 创建瓦片材质
        private Material CreateTileMaterial(TileType typeInfo)
        {
            // Each call creates a new material instance that the caller then owns.
            Material material = new Material(Shader.Find("Standard"));
            material.color = typeInfo.color;
            
            if (typeInfo.texture != null)
            {
                material.mainTexture = typeInfo.texture;
            }
            
            return material;
        }

        // 导出瓦片数据到文件
        public void ExportToFile(string filePath)
        {
            try
            {
                // tileTypes is assigned by reference, so the serialized list is the component's
                // own list.
                SimpleTileMapData data = new SimpleTileMapData()
                {
                    gridSize = this.gridSize,
                    gridOrigin = this.gridOrigin,
                    gridWidth = this.gridWidth,
                    gridHeight = this.gridHeight,
                    tileTypes = this.tileTypes,
                    tileTypeArray = new int[this.gridWidth * this.gridHeight]
                };
                
                // 转换二维数组为一维数组
                for (int x = 0; x < this.gridWidth; x++)
                {
                    for (int y = 0; y < this.gridHeight; y++)
                    {
                        // Uses the same x + y * gridWidth layout that ImportFromFile reads back.
                        data.tileTypeArray[x + y * this.gridWidth] = this.tileTypeGrid[x, y];
                    }
                }
                
                // Pretty printing spreads the tile array across many lines, which the replacement
                // below undoes.
                string json = JsonUtility.ToJson(data, true);
                // 将数组写成单行
                json = Regex.Replace(json, @"(\""tileTypeArray\"":\s*\[)(.*?)(\])", match =>
                {
                    return match.Groups[1].Value + 
                          string.Join(",", Array.ConvertAll(data.tileTypeArray, x => x.ToString())) + 
                          match.Groups[3].Value;
                }, RegexOptions.Singleline);
                File.WriteAllText(filePath, json);
                
                Debug.Log($"SimpleTileMap data exported to: {filePath}");
            }
            catch (Exception e)
            {
                // Every failure, such as an unwritable path, is logged rather than rethrown, so
                // the method returns normally either way.
                Debug.LogError($"Failed to export SimpleTileMap data: {e.Message}");
            }
        }

        // 从文件导入瓦片数据
        public void ImportFromFile(string filePath)
        {
            try
            {
                // A missing file is skipped without a log message, and the current map stays as it
                // was.
                if (File.Exists(filePath))
                {
                    string json = File.ReadAllText(filePath);
                    
                    SimpleTileMapData data = JsonUtility.FromJson<SimpleTileMapData>(json);
                    // A short or missing tile array is refused before the current map is replaced.
                    if (data.tileTypeArray.Length < data.gridWidth * data.gridHeight)
                    {
                        // This throw is caught by the handler below, so it only produces an error
                        // log and leaves all current fields untouched.
                        throw new ArgumentException("tileTypeArray holds fewer than gridWidth * gridHeight tiles");
                    }
                    
                    // The fields are assigned before InitializeTileMap so the new array gets the
                    // file's dimensions.
                    this.gridSize = data.gridSize;
                    this.gridOrigin = data.gridOrigin;
                    this.gridWidth = data.gridWidth;
                    this.gridHeight = data.gridHeight;
                    // If the file's type list is empty, InitializeTileMap fills in the four
                    // default types.
                    this.tileTypes = data.tileTypes;
                    
                    // 重新初始化地图
                    InitializeTileMap();
                    
                    // 恢复瓦片数据
                    for (int x = 0; x < this.gridWidth; x++)
                    {
                        for (int y = 0; y < this.gridHeight; y++)
                        {
                            // Entries beyond gridWidth * gridHeight are never read.
                            this.tileTypeGrid[x, y] = data.tileTypeArray[x + y * this.gridWidth];
                        }
                    }
                    
                    // 刷新视觉表现
                    UpdateAllTileVisuals();
                    
                    Debug.Log($"SimpleTileMap data imported from: {filePath}");
                }
            }
            catch (Exception e)
            {
                Debug.LogError($"Failed to import SimpleTileMap data: {e.Message}");
            }
        }

        // 刷新所有瓦片的视觉表现
        public void RefreshAllTileVisuals()
        {
            // 更新typeIdToType映射以确保最新
            typeIdToType.Clear();
            // Unlike InitializeTileMap, this keeps all cell data and adds no defaults. Call it
            // after editing tileTypes at runtime so GetTileTypeInfo and the gizmo colors pick up
            // the change.
            foreach (var type in tileTypes)
            {
                typeIdToType[type.id] = type;
            }
            
            if (showDebugInfo)
            {
                Debug.Log("所有瓦片可视化已刷新");
            }
        }

        // 获取所有类型统计
        public Dictionary<int, int> GetTypeStatistics()
        {
            if (tileTypeGrid == null) InitializeTileMap();
            // Keys cover only IDs that actually occur, and the counts add up to gridWidth *
            // gridHeight; an all-empty 10x10 grid yields {0: 100}.
            Dictionary<int, int> stats = new Dictionary<int, int>();
            
            for (int x = 0; x < this.gridWidth; x++)
            {
                for (int y = 0; y < this.gridHeight; y++)
                {
                    int typeId = this.tileTypeGrid[x, y];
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

        // 批量设置区域
        public void SetArea(Vector2Int startPos, Vector2Int endPos, int typeId)
        {
            // Corners may come in any order and both ends are inclusive: (3, 1) and (1, 2) give x
            // from 1 to 3 and y from 1 to 2, which is six cells.
            Vector2Int min = new Vector2Int(Mathf.Min(startPos.x, endPos.x), Mathf.Min(startPos.y, endPos.y));
            Vector2Int max = new Vector2Int(Mathf.Max(startPos.x, endPos.x), Mathf.Max(startPos.y, endPos.y));
            
            for (int x = min.x; x <= max.x; x++)
            {
                for (int y = min.y; y <= max.y; y++)
                {
                    Vector2Int pos = new Vector2Int(x, y);
                    // Cells outside the grid are skipped, so a rectangle that hangs off the edge
                    // fills only its overlap with the grid. Each cell goes through SetTileType, so
                    // debug mode logs once per cell.
                    if (IsValidGridPosition(pos))
                    {
                        SetTileType(pos, typeId);
                    }
                }
            }
        }

        // 查找指定类型的所有瓦片
        public List<Vector2Int> FindTilesOfType(int typeId)
        {
            if (tileTypeGrid == null) InitializeTileMap();
            // Results come in x-outer, y-inner order: (0,0), (0,1), and so on.
            List<Vector2Int> found = new List<Vector2Int>();
            
            for (int x = 0; x < this.gridWidth; x++)
            {
                for (int y = 0; y < this.gridHeight; y++)
                {
                    if (this.tileTypeGrid[x, y] == typeId)
                    {
                        found.Add(new Vector2Int(x, y));
                    }
                }
            }
            
            return found;
        }
        
        // 批量替换瓦片类型
        public int ReplaceTileType(int fromTypeId, int toTypeId)
        {
            if (tileTypeGrid == null) InitializeTileMap();
            // Returns before scanning when the IDs are equal, since nothing would change.
            if (fromTypeId == toTypeId) return 0;
            
            int count = 0;
            
            // 直接修改网格数组，然后批量更新视觉
            for (int x = 0; x < this.gridWidth; x++)
            {
                for (int y = 0; y < this.gridHeight; y++)
                {
                    if (this.tileTypeGrid[x, y] == fromTypeId)
                    {
                        // Writes the array directly instead of calling SetTileType, so there is no
                        // per-cell bounds check or logging; a single pass follows.
                        this.tileTypeGrid[x, y] = toTypeId;
                        count++;
                    }
                }
            }
            
            // 批量更新所有视觉表现（一次性刷新）
            UpdateAllTileVisuals();
            
            if (showDebugInfo)
            {
                Debug.Log($"批量替换完成: {fromTypeId} -> {toTypeId}, 共替换 {count} 个瓦片");
            }
            
            return count;
        }

        // 获取指定类型瓦片的数量
        public int GetTileTypeCount(int typeId)
        {
            // Gives the same number as FindTilesOfType(typeId).Count without building a list.
            if (tileTypeGrid == null) InitializeTileMap();
            int count = 0;
            for (int x = 0; x < this.gridWidth; x++)
            {
                for (int y = 0; y < this.gridHeight; y++)
                {
                    if (this.tileTypeGrid[x, y] == typeId)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        // 绘制调试信息
        void OnDrawGizmos()
        {
            // showDebugInfo gates everything here, including the grid lines, whatever showGrid
            // says.
            if (!showDebugInfo) return;

            // 绘制网格
            if (showGrid)
            {
                Gizmos.color = gridColor;

                // 绘制垂直线
                for (int x = 0; x <= gridWidth; x++)
                {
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

            // 绘制地块占用情况
            if (tileTypeGrid != null)
            {
                for (int x = 0; x < gridWidth; x++)
                {
                    for (int y = 0; y < gridHeight; y++)
                    {
                        int typeId = tileTypeGrid[x, y];
                        // Empty cells (ID 0), negative IDs and IDs without a definition are not
                        // drawn.
                        if (typeId > 0 && typeIdToType.ContainsKey(typeId))
                        {
                            Vector3 worldPos = GetWorldPosition(new Vector2Int(x, y));

                            // 绘制地块颜色
                            Gizmos.color = typeIdToType[typeId].color;
                            // Each cube is raised 0.1 and covers 80% of its cell, so the grid
                            // lines stay visible between tiles.
                            Gizmos.DrawCube(
                                worldPos + Vector3.up * 0.1f,
                                new Vector3(gridSize.x * 0.8f, 0.1f, gridSize.y * 0.8f)
                            );
                        }
                    }
                }
            }
        }
    }
}
