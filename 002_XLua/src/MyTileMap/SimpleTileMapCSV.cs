/*
 * Keeps a rectangular grid of integer tile type ids in memory, maps those ids to TileType records
 * for lookup and gizmo colouring, and saves or loads the grid as a compact CSV. Awake builds the
 * grid and the id lookup, and most public accessors rebuild them lazily if called first, such as
 * from editor code before Awake. Single-cell edits go through SetTileType, which bounds-checks
 * each cell, while ClearAllTiles and ReplaceTileType write the array directly. Export groups
 * non-empty cells by type and by x, then packs consecutive z values into x;zStart;zEnd ranges;
 * import clears the grid and replays those ranges through SetTileType. Id 0 marks an empty cell
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Linq;
using UnityEngine;

namespace MyTileMap
{
    /// <summary>
    /// 简化的瓦片地图数据系统 - 支持CSV导入导出
    /// 用于一次性导入导出瓦片数据，内存中使用整数ID系统
    /// </summary>
    public class SimpleTileMapCSV : MonoBehaviour
    {
        /// <summary>
        /// 地块类型数据
        /// </summary>
        [Serializable]
        public class TileType
        {
            public int id;              // 地块类型ID（整数，内存中使用）
            public string name;         
            public Color color;         // 地块颜色（用于显示）
            public Texture2D texture;   // 地块纹理（可选）
            public Material material;   // 地块材质（可选）
        }
        
        /// <summary>
        /// 地图数据
        /// </summary>
        [Serializable]
        public class SimpleTileMapData
        {
            /// <summary>
            /// Cell size in world units: x spans world x, y spans world z.
            /// </summary>
            public Vector2 gridSize;
            public Vector3 gridOrigin;
            public int gridWidth;
            public int gridHeight;
            public List<TileType> tileTypes;
            public int[] tileTypeArray; // 按类型ID存储
        }
        
        [Header("网格设置")]
        public Vector2 gridSize = new Vector2(1f, 1f);
        public Vector3 gridOrigin = Vector3.zero;
        public int gridWidth = 10;
        public int gridHeight = 10;
        
        [Header("显示设置")]
        public bool showGrid = true;
        public Color gridColor = Color.white;
        public float gridLineWidth = 0.1f;
        
        [Header("地块类型")]
        public List<TileType> tileTypes = new List<TileType>();
        
        [Header("调试")]
        public bool showDebugInfo = false;
        
        // 瓦片类型数据（运行时使用整数ID）
        private int[,] tileTypeGrid;
        /// <summary>
        /// Id-to-record lookup, rebuilt from tileTypes by InitializeTileMap and
        /// RefreshAllTileVisuals; if two entries share an id, the later one in the list wins.
        /// </summary>
        private Dictionary<int, TileType> typeIdToType = new Dictionary<int, TileType>();
        
        // 瓦片游戏对象存储
        private Dictionary<Vector2Int, GameObject> tileObjects = new Dictionary<Vector2Int, GameObject>();
        
        /// <summary>
        /// 初始化地图
        /// </summary>
        void Awake()
        {
            // Building the grid here, before any Start, means other scripts can read tiles from
            // their own Start.
            InitializeTileMap();
        }
        
        /// <summary>
        /// 输出初始化信息
        /// </summary>
        private void Start()
        {
            if (showDebugInfo)
            {
                Debug.Log(string.Format("SimpleTileMapCSV initialized: {0}x{1} grid", gridWidth, gridHeight));
            }
        }

        /// <summary>
        /// 初始化瓦片地图
        /// </summary>
        private void InitializeTileMap()
        {
            // 初始化地块类型数组
            tileTypeGrid = new int[gridWidth, gridHeight];
            
            // 建立类型ID映射
            typeIdToType.Clear();
            foreach (var tileType in tileTypes)
            {
                // Map-building happens before the default types are added, so an empty list yields
                // an empty map until the second pass below.
                typeIdToType[tileType.id] = tileType;
            }
            
            // 创建默认地块类型（如果没有定义区域类型）
            if (tileTypes.Count == 0)
            {
                // Default ids run 0 to 3, and id 0 is the empty type that ClearTile and
                // ClearAllTiles write and that export and gizmos skip.
                tileTypes.Add(new TileType { id = 0, name = "Empty", color = Color.clear });
                tileTypes.Add(new TileType { id = 1, name = "Grass", color = Color.green });
                tileTypes.Add(new TileType { id = 2, name = "Stone", color = Color.gray });
                tileTypes.Add(new TileType { id = 3, name = "Water", color = Color.blue });
                
                // 重新建立映射
                foreach (var tileType in tileTypes)
                {
                    typeIdToType[tileType.id] = tileType;
                }
            }
        }

        #region 瓦片数据操作方法
        
        /// <summary>
        /// 设置指定位置的地块类型
        /// </summary>
        /// <param name="gridPos">网格位置</param>
        /// <param name="typeId">类型ID</param>
        public void SetTileType(Vector2Int gridPos, int typeId)
        {
            // The grid is built lazily here, so edit-mode callers that run before Awake still get
            // an allocated array sized from the current gridWidth and gridHeight.
            if (tileTypeGrid == null)
            {
                InitializeTileMap();
            }
            
            // Out-of-range cells are dropped without changing anything; the warning only appears
            // with showDebugInfo on.
            if (!IsValidGridPosition(gridPos))
            {
                if (showDebugInfo)
                    Debug.LogWarning(string.Format("Invalid grid position: {0}", gridPos));
                return;
            }
            
            // 更新数据
            tileTypeGrid[gridPos.x, gridPos.y] = typeId;
            // 只更新网格数据，不创建GameObject
            UpdateTileVisual(gridPos);
            
            if (showDebugInfo)
                Debug.Log(string.Format("Tile type set at {0} to type {1}", gridPos, typeId));
        }
        
        /// <summary>
        /// 获取指定位置的地块类型
        /// </summary>
        /// <param name="gridPos">网格位置</param>
        /// <returns>类型ID</returns>
        public int GetTileType(Vector2Int gridPos)
        {
            if (tileTypeGrid == null)
            {
                InitializeTileMap();
            }
            
            // An out-of-range position reads as 0, so callers cannot tell it apart from an empty
            // cell inside the grid.
            if (!IsValidGridPosition(gridPos))
                return 0;
                
            return tileTypeGrid[gridPos.x, gridPos.y];
        }
        
        /// <summary>
        /// 获取指定位置的地块类型信息
        /// </summary>
        /// <param name="gridPos">网格位置</param>
        /// <returns>地块类型数据</returns>
        public TileType GetTileTypeInfo(Vector2Int gridPos)
        {
            int typeId = GetTileType(gridPos);
            // Returns null when the cell's id has no entry in tileTypes, including ids written by
            // SetTileType or import that were never declared.
            return typeIdToType.ContainsKey(typeId) ? typeIdToType[typeId] : null;
        }
        
        /// <summary>
        /// 清除指定位置的地块
        /// </summary>
        /// <param name="gridPos">网格位置</param>
        public void ClearTile(Vector2Int gridPos)
        {
            // Clearing is just writing id 0 through SetTileType, so it gets the same bounds check
            // and logging.
            SetTileType(gridPos, 0); // 0表示空地块
        }
        
        /// <summary>
        /// 清除所有地块
        /// </summary>
        public void ClearAllTiles()
        {
            if (tileTypeGrid == null)
            {
                InitializeTileMap();
            }
            
            // Every cell is zeroed in place instead of reallocating the array, so the grid keeps
            // its size.
            for (int x = 0; x < gridWidth; x++)
            {
                for (int y = 0; y < gridHeight; y++)
                {
                    tileTypeGrid[x, y] = 0;
                }
            }
            
            // 刷新所有可视化
            UpdateAllTileVisuals();
            
            if (showDebugInfo)
                Debug.Log("All tiles cleared");
        }
        
        /// <summary>
        /// 检查网格位置是否有效
        /// </summary>
        /// <param name="gridPos">网格位置</param>
        /// <returns>是否有效</returns>
        public bool IsValidGridPosition(Vector2Int gridPos)
        {
            // Both upper bounds are exclusive: with a 10x10 grid, (9,9) is valid and (10,0) is
            // not.
            return gridPos.x >= 0 && gridPos.x < gridWidth && 
                   gridPos.y >= 0 && gridPos.y < gridHeight;
        }
        
        /// <summary>
        /// 将网格坐标转换为世界坐标
        /// </summary>
        /// <param name="gridPos">网格位置</param>
        /// <returns>世界坐标</returns>
        public Vector3 GetWorldPosition(Vector2Int gridPos)
        {
            // Returns the cell centre on the grid plane. With origin zero and gridSize (2,1), cell
            // (1,0) gives (1*2+1, 0, 0+0.5) = (3, 0, 0.5).
            return gridOrigin + new Vector3(
                gridPos.x * gridSize.x + gridSize.x * 0.5f,
                0,
                gridPos.y * gridSize.y + gridSize.y * 0.5f
            );
        }
        
        /// <summary>
        /// 将网格坐标转换为本地坐标（相对于GridOrigin）
        /// </summary>
        /// <param name="gridPos">网格位置</param>
        /// <returns>本地坐标</returns>
        public Vector3 GetLocalPosition(Vector2Int gridPos)
        {
            // Same arithmetic as GetWorldPosition without gridOrigin, so world position equals
            // gridOrigin plus this value.
            return new Vector3(
                gridPos.x * gridSize.x + gridSize.x * 0.5f,
                0,
                gridPos.y * gridSize.y + gridSize.y * 0.5f
            );
        }
        
        /// <summary>
        /// 将世界坐标转换为网格坐标
        /// </summary>
        /// <param name="worldPos">世界坐标</param>
        /// <returns>网格位置</returns>
        public Vector2Int GetGridPosition(Vector3 worldPos)
        {
            // No clamping is done: with origin zero and size 1, world (-0.2, 0, 3.7) floors to
            // (-1, 3), so callers should pass the result through IsValidGridPosition.
            Vector3 localPos = worldPos - gridOrigin;
            int x = Mathf.FloorToInt(localPos.x / gridSize.x);
            int y = Mathf.FloorToInt(localPos.z / gridSize.y);
            
            return new Vector2Int(x, y);
        }
        
        #endregion
        
        #region 可视化方法
        
        /// <summary>
        /// 更新指定位置瓦片的可视化
        /// </summary>
        /// <param name="gridPos">网格位置</param>
        private void UpdateTileVisual(Vector2Int gridPos)
        {
            // Reads through GetTileType, so an out-of-range position reads as 0 and returns at
            // once.
            int typeId = GetTileType(gridPos);
            if (typeId == 0)
            {
                return; // 空地块
            }
            
            // 不创建GameObject，只更新网格数据
            // 如果需要可视化，可以通过GetTileTypeInfo获取类型信息自行处理
            TileType tileType = GetTileTypeInfo(gridPos);
        }
        
        /// <summary>
        /// 更新所有瓦片的可视化
        /// </summary>
        private void UpdateAllTileVisuals()
        {
            // 这个方法只负责更新数据，实际的可视化由外部系统处理
            for (int x = 0; x < gridWidth; x++)
            {
                for (int y = 0; y < gridHeight; y++)
                {
                    UpdateTileVisual(new Vector2Int(x, y));
                }
            }
        }

        #endregion

        #region CSV数据导入导出

        /// <summary>
        /// 导出地图数据到CSV格式
        /// </summary>
        public void ExportToCSV(string filePath)
        {
            // Any failure, including a grid that was never allocated or an unwritable path, is
            // caught and only logged, and no file is written.
            try
            {
                StringBuilder csvContent = new StringBuilder();
                
                // CSV头部
                csvContent.AppendLine("TypeID,CompressedCoordinates");
                
                // 按类型ID分组压缩
                var typeGroups = new Dictionary<int, Dictionary<int, List<int>>>();
                
                // 收集所有非空地块的坐标
                for (int x = 0; x < gridWidth; x++)
                {
                    for (int z = 0; z < gridHeight; z++)
                    {
                        // The loop variable z is the grid's second index, the same one the other
                        // methods call y.
                        int typeId = tileTypeGrid[x, z];
                        if (typeId != 0)
                        {
                            Vector2Int gridPos = new Vector2Int(x, z);
                            // Export writes floored world coordinates, not grid indices, so the
                            // file depends on gridOrigin and gridSize. With origin zero and size
                            // 1, cell (2,3) has its centre at (2.5, 0, 3.5) and is written as x 2,
                            // z 3. Cells smaller than 1 are counted in cells, so that neighbours
                            // do not floor to the same coordinate.
                            Vector3 worldPos = GetWorldPosition(gridPos);
                            
                            // 转换为整数坐标
                            int intX = Mathf.FloorToInt(worldPos.x / Mathf.Min(gridSize.x, 1f));
                            int intZ = Mathf.FloorToInt(worldPos.z / Mathf.Min(gridSize.y, 1f));
                            
                            // 将坐标添加到对应的类型组中
                            if (!typeGroups.ContainsKey(typeId))
                            {
                                // Cells are grouped type id first, then output x, each holding the
                                // z values found in that column.
                                typeGroups[typeId] = new Dictionary<int, List<int>>();
                            }
                            
                            if (!typeGroups[typeId].ContainsKey(intX))
                            {
                                typeGroups[typeId][intX] = new List<int>();
                            }
                            
                            typeGroups[typeId][intX].Add(intZ);
                        }
                    }
                }
                
                // 压缩每个X坐标相同的Z坐标序列
                foreach (var typeGroup in typeGroups)
                {
                    // Rows come out in the dictionary's enumeration order, since the type groups
                    // are not explicitly sorted, while the x groups inside each row are sorted
                    // ascending.
                    int typeId = typeGroup.Key;
                    var xGroups = typeGroup.Value;
                    
                    List<string> compressedCoords = new List<string>();
                    
                    // 对每个X坐标分别处理Z坐标
                    foreach (var xGroup in xGroups.OrderBy(kvp => kvp.Key))
                    {
                        int x = xGroup.Key;
                        // Deduplicating matters because a repeated z would fail the consecutive
                        // test in CompressZCoordinates and be written as a second range.
                        List<int> zList = xGroup.Value;
                        
                        // 排序并去重
                        zList = zList.Distinct().OrderBy(z => z).ToList();
                        
                        // 压缩Z坐标序列
                        compressedCoords.AddRange(CompressZCoordinates(x, zList));
                    }
                    
                    // 组合成最终的压缩字符串
                    string compressedString = string.Join("|", compressedCoords);
                    
                    // 写入CSV行
                    csvContent.AppendLine(string.Format("{0},{1}", typeId, compressedString));
                }
                
                // Encoding.UTF8 writes a byte-order mark before the header; ImportFromCSV reads
                // with the same encoding and skips the header line anyway.
                File.WriteAllText(filePath, csvContent.ToString(), Encoding.UTF8);
                Debug.Log("SimpleTileMapCSV data exported to: " + filePath);
            }
            catch (Exception e)
            {
                Debug.LogError("Failed to export SimpleTileMapCSV data: " + e.Message);
            }
        }
        
        /// <summary>
        /// 压缩Z坐标序列
        /// </summary>
        /// <param name="x">X坐标</param>
        /// <param name="zList">Z坐标列表</param>
        /// <returns>压缩后的字符串列表</returns>
        private List<string> CompressZCoordinates(int x, List<int> zList)
        {
            // Expects zList sorted ascending without repeats. For x=2 and z values [1,2,3,5] it
            // returns "2;1;3" and "2;5;5", which ExportToCSV joins into the row text
            // "2;1;3|2;5;5".
            List<string> compressedRanges = new List<string>();
            
            if (zList.Count == 0)
            {
                return compressedRanges;
            }
            
            int currentStart = zList[0];
            int currentEnd = zList[0];
            
            for (int i = 1; i < zList.Count; i++)
            {
                int currentValue = zList[i];
                
                // Only a step of exactly one extends the run; any gap closes the current range and
                // starts a new one at this value.
                if (currentValue == currentEnd + 1)
                {
                    // 连续数值，扩展当前范围
                    currentEnd = currentValue;
                }
                else
                {
                    // 不连续，保存当前范围并开始新范围
                    compressedRanges.Add(FormatRange(x, currentStart, currentEnd));
                    currentStart = currentValue;
                    currentEnd = currentValue;
                }
            }
            
            // 添加最后一个范围
            compressedRanges.Add(FormatRange(x, currentStart, currentEnd));
            
            // A non-empty list always yields at least one range, because the last open range is
            // added after the loop.
            return compressedRanges;
        }
        
        /// <summary>
        /// 格式化范围字符串
        /// </summary>
        /// <param name="x">X坐标</param>
        /// <param name="zStart">Z起始坐标</param>
        /// <param name="zEnd">Z结束坐标</param>
        /// <returns>格式化后的字符串</returns>
        private string FormatRange(int x, int zStart, int zEnd)
        {
            // Either branch writes three fields, with a single z repeated as start and end, so the
            // parser can always expect x;zStart;zEnd.
            if (zStart == zEnd)
            {
                // 单个坐标
                return string.Format("{0};{1};{2}", x, zStart, zStart);
            }
            else
            {
                // 范围坐标
                return string.Format("{0};{1};{2}", x, zStart, zEnd);
            }
        }

        /// <summary>
        /// 从CSV格式导入地图数据
        /// </summary>
        public void ImportFromCSV(string filePath)
        {
            // Read and parse errors are caught and logged; cells already written before a mid-file
            // error stay set.
            try
            {
                // A missing file is ignored without any log message and leaves the map untouched.
                if (File.Exists(filePath))
                {
                    string[] lines = File.ReadAllLines(filePath, Encoding.UTF8);
                    // Clearing before parsing makes the file the whole state of the map rather
                    // than an overlay on it; a file that cannot be read leaves the map as it was.
                    ClearAllTiles();
                    
                    // 跳过头部
                    for (int i = 1; i < lines.Length; i++)
                    {
                        string line = lines[i].Trim();
                        if (string.IsNullOrEmpty(line))
                            continue;
                        
                        // Coordinate groups use '|' and ';', never commas, so a valid row splits
                        // into exactly the id and one coordinate string.
                        string[] parts = line.Split(',');
                        if (parts.Length >= 2)
                        {
                            int typeId;
                            // Rows whose id is not an integer are skipped whole; ids that are not
                            // in tileTypes are still written to the grid.
                            if (int.TryParse(parts[0], out typeId))
                            {
                                ParseCompressedCoordinates(parts[1], typeId);
                            }
                        }
                    }
                    
                    Debug.Log("SimpleTileMapCSV data imported from: " + filePath);
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Failed to import SimpleTileMapCSV data: " + e.Message);
            }
        }
        
        /// <summary>
        /// 解析压缩坐标字符串并设置瓦片
        /// </summary>
        /// <param name="compressedCoords">压缩坐标字符串</param>
        /// <param name="typeId">瓦片类型ID</param>
        private void ParseCompressedCoordinates(string compressedCoords, int typeId)
        {
            // Empty coordinate text does nothing, so a type row with no ranges sets no cells.
            if (string.IsNullOrEmpty(compressedCoords))
                return;
                
            // 按 | 分割不同的X坐标组
            string[] groups = compressedCoords.Split('|');
            
            foreach (string group in groups)
            {
                if (string.IsNullOrEmpty(group))
                    continue;
                    
                // Groups with fewer than three fields are skipped; fields past the third are
                // ignored.
                string[] parts = group.Split(';');
                if (parts.Length >= 3)
                {
                    int x;
                    int zStart, zEnd;
                    
                    // If zStart is greater than zEnd the loop below runs zero times and the group
                    // sets nothing.
                    if (int.TryParse(parts[0], out x) && 
                        int.TryParse(parts[1], out zStart) && 
                        int.TryParse(parts[2], out zEnd))
                    {
                        // 遍历压缩范围中的所有坐标
                        for (int z = zStart; z <= zEnd; z++)
                        {
                            // 从整数坐标转换为网格坐标
                            Vector3 localPos = new Vector3((x + 0.5f) * Mathf.Min(gridSize.x, 1f), 0, (z + 0.5f) * Mathf.Min(gridSize.y, 1f)) - gridOrigin;
                            // A unit whose middle lies on a cell edge goes to the cell below, whose
                            // centre the unit holds.
                            Vector2Int gridPos = new Vector2Int(Mathf.CeilToInt(localPos.x / gridSize.x) - 1, Mathf.CeilToInt(localPos.z / gridSize.y) - 1);
                            
                            // Coordinates falling outside the current grid, for example after it
                            // shrank, are dropped, while the rest of the file still applies.
                            if (IsValidGridPosition(gridPos))
                            {
                                SetTileType(gridPos, typeId);
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region 颜色块显示
        
        /// <summary>
        /// 刷新所有瓦片的可视化显示
        /// </summary>
        public void RefreshAllTileVisuals()
        {
            // 刷新类型映射字典（编辑器操作后需要重新建立映射）
            typeIdToType.Clear();
            // Unlike InitializeTileMap, this rebuild neither adds default types nor touches the
            // grid, so it is the call to make after editing tileTypes once the map already holds
            // data.
            foreach (var tileType in tileTypes)
            {
                typeIdToType[tileType.id] = tileType;
            }
            
            // 这个方法主要用于刷新类型映射，实际的可视化由地块布局系统处理
            
            if (showDebugInfo)
                Debug.Log("所有瓦片可视化已刷新");
        }

        #endregion

        #region 统计和调试方法
        
        /// <summary>
        /// 获取各类型地块数量统计
        /// </summary>
        /// <returns>类型统计字典</returns>
        public Dictionary<int, int> GetTypeStatistics()
        {
            // Each cell adds one to its id's count, so the values always sum to gridWidth times
            // gridHeight.
            if (tileTypeGrid == null)
                InitializeTileMap();
            var stats = new Dictionary<int, int>();
            
            // 统计各类型数量
            for (int x = 0; x < gridWidth; x++)
            {
                for (int z = 0; z < gridHeight; z++)
                {
                    // The result includes type 0 for empty cells.
                    int typeId = tileTypeGrid[x, z];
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
        
        /// <summary>
        /// 在指定区域设置地块类型
        /// </summary>
        /// <param name="startPos">起始位置</param>
        /// <param name="endPos">结束位置</param>
        /// <param name="typeId">目标类型ID</param>
        public void SetArea(Vector2Int startPos, Vector2Int endPos, int typeId)
        {
            // 确保起始位置和结束位置的顺序正确
            Vector2Int min = new Vector2Int(
                Mathf.Min(startPos.x, endPos.x),
                Mathf.Min(startPos.y, endPos.y)
            );
            // Corners may be given in any order and both are inclusive: start (3,1) with end (1,2)
            // covers x 1 to 3 and y 1 to 2, six cells.
            Vector2Int max = new Vector2Int(
                Mathf.Max(startPos.x, endPos.x),
                Mathf.Max(startPos.y, endPos.y)
            );
            
            // 在区域内设置指定类型
            for (int x = min.x; x <= max.x; x++)
            {
                for (int y = min.y; y <= max.y; y++)
                {
                    Vector2Int gridPos = new Vector2Int(x, y);
                    // Cells outside the grid are skipped, so a rectangle that sticks out past the
                    // edge is clipped rather than rejected.
                    if (IsValidGridPosition(gridPos))
                    {
                        // Each cell goes through SetTileType, so with showDebugInfo on, every cell
                        // logs its own line.
                        SetTileType(gridPos, typeId);
                    }
                }
            }
        }
        
        /// <summary>
        /// 查找指定类型的所有地块
        /// </summary>
        /// <param name="typeId">类型ID</param>
        /// <returns>地块位置列表</returns>
        public List<Vector2Int> FindTilesOfType(int typeId)
        {
            if (tileTypeGrid == null)
                InitializeTileMap();
            List<Vector2Int> tiles = new List<Vector2Int>();
            
            for (int x = 0; x < gridWidth; x++)
            {
                for (int z = 0; z < gridHeight; z++)
                {
                    // Positions come back x-major, every y of column 0 before column 1.
                    if (tileTypeGrid[x, z] == typeId)
                    {
                        tiles.Add(new Vector2Int(x, z));
                    }
                }
            }
            
            return tiles;
        }
        
        /// <summary>
        /// 批量替换地块类型
        /// </summary>
        /// <param name="fromTypeId">源类型ID</param>
        /// <param name="toTypeId">目标类型ID</param>
        /// <returns>替换的地块数量</returns>
        public int ReplaceTileType(int fromTypeId, int toTypeId)
        {
            if (tileTypeGrid == null)
                InitializeTileMap();
            // Equal ids return 0 without scanning, even when cells of that type exist.
            if (fromTypeId == toTypeId)
                return 0;
                
            int replacedCount = 0;
            
            for (int x = 0; x < gridWidth; x++)
            {
                for (int z = 0; z < gridHeight; z++)
                {
                    if (tileTypeGrid[x, z] == fromTypeId)
                    {
                        // Writes the array directly rather than through SetTileType, so no
                        // per-cell logging happens and the only message is the summary below.
                        tileTypeGrid[x, z] = toTypeId;
                        replacedCount++;
                    }
                }
            }
            
            // 更新视觉
            UpdateAllTileVisuals();
            
            if (showDebugInfo)
                Debug.Log(string.Format("批量替换完成: {0} -> {1}, 共替换 {2} 个瓦片", 
                    fromTypeId, toTypeId, replacedCount));
            
            return replacedCount;
        }
        
        /// <summary>
        /// 获取指定类型的地块数量
        /// </summary>
        /// <param name="typeId">类型ID</param>
        /// <returns>地块数量</returns>
        public int GetTileTypeCount(int typeId)
        {
            // Gives the same number as FindTilesOfType(typeId).Count without building the list.
            if (tileTypeGrid == null)
                InitializeTileMap();
            int count = 0;
            
            for (int x = 0; x < gridWidth; x++)
            {
                for (int z = 0; z < gridHeight; z++)
                {
                    if (tileTypeGrid[x, z] == typeId)
                    {
                        count++;
                    }
                }
            }
            
            return count;
        }

        #endregion

        #region Gizmos
        
        /// <summary>
        /// 绘制网格线（编辑器可视化）
        /// </summary>
        private void OnDrawGizmos()
        {
            // Draws gridWidth+1 lines along z and gridHeight+1 along x, so a 10x10 grid gets 11 of
            // each, all at gridOrigin's height.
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
                for (int z = 0; z <= gridHeight; z++)
                {
                    Vector3 start = gridOrigin + new Vector3(0, 0, z * gridSize.y);
                    Vector3 end = gridOrigin + new Vector3(gridWidth * gridSize.x, 0, z * gridSize.y);
                    Gizmos.DrawLine(start, end);
                }
            }
            
            // 绘制地块类型颜色
            if (tileTypeGrid != null)
            {
                for (int x = 0; x < gridWidth; x++)
                {
                    for (int z = 0; z < gridHeight; z++)
                    {
                        int typeId = tileTypeGrid[x, z];
                        // Empty cells, ids at or below 0, and ids missing from the lookup get no
                        // cube; after tileTypes changes, the lookup catches up only through
                        // RefreshAllTileVisuals or reinitialisation.
                        if (typeId > 0 && typeIdToType.ContainsKey(typeId))
                        {
                            Vector3 worldPos = GetWorldPosition(new Vector2Int(x, z));
                            
                            // 绘制区域颜色
                            Gizmos.color = typeIdToType[typeId].color;
                            // Cubes are 80 percent of the cell footprint and raised 0.1 so that
                            // the grid lines show between them.
                            Gizmos.DrawCube(
                                worldPos + Vector3.up * 0.1f,
                                new Vector3(gridSize.x * 0.8f, 0.1f, gridSize.y * 0.8f)
                            );
                        }
                    }
                }
            }
        }
        
        #endregion
    }
}
