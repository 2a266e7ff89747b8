/*
 * Scatters instances of several prefabs over a square area centred on this object, keeping each
 * new one a minimum distance from every position placed so far in the run. StartSpawning chooses
 * either a coroutine or a single immediate pass. Both build cluster centres first, then for each
 * usable config draw candidates from GeneratePositionByMode and accept one only when
 * IsPositionValid passes, with at most maxAttempts draws per config. Accepted instances are
 * parented to this transform and recorded in spawnedObjects and spawnedPositions, which
 * ClearSpawnedObjects empties. The gizmos show the area, the centres and the placed points.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Tools
{
    public class RuntimePrefabSpawner : MonoBehaviour
    {
        [Header("全局生成设置")]
        [SerializeField] private float areaSize = 50f;
        [SerializeField] private bool useRandomYRotation = true;
        /// <summary>
        /// A per-config cap on candidate draws, not a total for the run; it is compared against
        /// integer counters.
        /// </summary>
        [SerializeField] private float maxAttempts = 10000f;

        [Header("预制体配置列表")]
        [SerializeField] private List<PrefabConfig> prefabConfigs = new List<PrefabConfig>();

        [Header("分布模式设置")]
        [SerializeField]
        private DistributionMode distributionMode = DistributionMode.Clustered;

        [Header("集聚分布设置")]
        [SerializeField] private int clusterCount = 5;
        [SerializeField] private float clusterRadius = 15f;
        /// <summary>
        /// Scales the spread of points around a centre; the offset is still capped at clusterRadius
        /// whatever this value is.
        /// </summary>
        [SerializeField] private float clusterStrength = 0.8f;
        [SerializeField] private bool useManualClusters = false;
        [SerializeField] private Transform[] manualClusterPoints;

        [Header("噪声分布设置")]
        [SerializeField] private float noiseScale = 0.1f;
        /// <summary>
        /// A candidate whose Perlin value is below this is redrawn, up to 50 times per position.
        /// </summary>
        [SerializeField] private float noiseThreshold = 0.3f;
        [SerializeField] private Vector2 noiseOffset = Vector2.zero;

        [Header("混合分布设置")]
        [SerializeField, Range(0f, 1f)] private float uniformWeight = 0.3f;
        [SerializeField, Range(0f, 1f)] private float clusterWeight = 0.7f;

        [Header("生成控制")]
        [SerializeField] private bool spawnOnStart = true;
        [SerializeField] private bool useCoroutineForSpawning = true;
        /// <summary>
        /// Coroutine mode only: waits this long after each successful spawn, and 0 or less waits
        /// one frame instead.
        /// </summary>
        [SerializeField] private float spawnDelay = 0.01f;

        [Header("调试信息")]
        [SerializeField, ReadOnly] private int currentSpawnedCount = 0;
        [SerializeField, ReadOnly] private bool isSpawning = false;
        [SerializeField, ReadOnly] private int clusterCenterCount = 0;

        /// <summary>
        /// Used for the spacing checks and gizmos, and cleared at the start of each run.
        /// </summary>
        private List<Vector3> spawnedPositions = new List<Vector3>();
        /// <summary>
        /// Not cleared by a run, so it keeps growing across runs until ClearSpawnedObjects is
        /// called.
        /// </summary>
        private List<GameObject> spawnedObjects = new List<GameObject>();
        /// <summary>
        /// Rebuilt by SetupClusterCenters each run; it stays empty in Uniform and Noise modes.
        /// </summary>
        private List<Vector3> clusterCenters = new List<Vector3>();

        public enum DistributionMode
        {
            Uniform, 
            Clustered, 
            Noise, 
            Mixed    
        }

        /// <summary>
        /// Auto-starts only when at least one config is usable, so a scene with no configs logs no
        /// error here.
        /// </summary>
        private void Start()
        {
            if (spawnOnStart && HasValidPrefabConfigs())
            {
                StartSpawning();
            }
        }

        [ContextMenu("开始生成")]
        public void StartSpawning()
        {
            // Stops a second run from interleaving with the first on the same lists.
            if (isSpawning)
            {
                Debug.LogWarning("正在生成中，请等待完成或先停止当前生成！");
                return;
            }

            if (!HasValidPrefabConfigs())
            {
                Debug.LogError("请至少添加一个有效的预制体配置！");
                return;
            }

            if (useCoroutineForSpawning)
            {
                StartCoroutine(SpawnPrefabsCoroutine());
            }
            else
            {
                SpawnPrefabsImmediate();
            }
        }

        /// <summary>
        /// Returns true as soon as one config is enabled, has a prefab and has a positive count; an
        /// empty list gives false.
        /// </summary>
        private bool HasValidPrefabConfigs()
        {
            foreach (var config in prefabConfigs)
            {
                if (config.enabled && config.prefab != null && config.spawnCount > 0)
                {
                    return true;
                }
            }
            return false;
        }

        [ContextMenu("停止生成")]
        public void StopSpawning()
        {
            if (isSpawning)
            {
                // Stops every coroutine on this component; objects already spawned stay in place,
                // and the end-of-run summary is not logged.
                StopAllCoroutines();
                // Reset by hand so that StartSpawning will accept a new run.
                isSpawning = false;
                Debug.Log("生成已停止");
            }
        }

        [ContextMenu("清理所有生成的对象")]
        public void ClearSpawnedObjects()
        {
            foreach (var obj in spawnedObjects)
            {
                // Objects destroyed elsewhere compare equal to null through Unity's operator and
                // are skipped.
                if (obj != null)
                {
                    // Destroy is deferred and meant for play mode; from the edit-mode context
                    // menu, DestroyImmediate removes the object at once.
                    if (Application.isPlaying)
                    {
                        Destroy(obj);
                    }
                    else
                    {
                        DestroyImmediate(obj);
                    }
                }
            }

            spawnedObjects.Clear();
            spawnedPositions.Clear();
            currentSpawnedCount = 0;
            Debug.Log("已清理所有生成的对象");
        }

        /// <summary>
        /// Does the whole run in one call, so the current frame waits until every config is done.
        /// </summary>
        private void SpawnPrefabsImmediate()
        {
            isSpawning = true;
            spawnedPositions.Clear();
            currentSpawnedCount = 0;

            SetupClusterCenters();

            int successfulSpawns = 0;
            int attemptCount = 0;

            Debug.Log($"开始生成多种预制体，使用 {distributionMode} 分布模式...");

            foreach (var config in prefabConfigs)
            {
                if (!config.enabled || config.prefab == null || config.spawnCount <= 0)
                    continue;

                Debug.Log($"正在生成 {config.prefab.name}：{config.spawnCount} 个，最小间距：{config.minimumDistance}");

                int currentObjectSpawned = 0;
                int currentObjectAttempts = 0;

                // Ends when this config's count is reached or its draws hit maxAttempts; for
                // example, 100 wanted with a cap of 10000 tries at most 10000 candidates.
                while (currentObjectSpawned < config.spawnCount && currentObjectAttempts < maxAttempts)
                {
                    currentObjectAttempts++;
                    attemptCount++;

                    Vector3 potentialPosition = GeneratePositionByMode();

                    // The check uses this config's own spacing against the positions of every
                    // config placed so far. Earlier entries in prefabConfigs therefore take space
                    // before later ones.
                    if (IsPositionValid(potentialPosition, config.minimumDistance))
                    {
                        var spawnedObject = CreatePrefabInstance(potentialPosition, config.prefab);
                        if (spawnedObject != null)
                        {
                            spawnedPositions.Add(potentialPosition);
                            spawnedObjects.Add(spawnedObject);
                            currentObjectSpawned++;
                            successfulSpawns++;
                            currentSpawnedCount = successfulSpawns;
                        }
                    }
                }

                Debug.Log($"{config.prefab.name} 生成完成：{currentObjectSpawned}/{config.spawnCount}");
                // Reaching the attempt cap is the only way to leave the loop short, which this
                // warning reports.
                if (currentObjectSpawned < config.spawnCount)
                {
                    Debug.LogWarning($"{config.prefab.name} 由于空间限制，只生成了 {currentObjectSpawned} 个（目标：{config.spawnCount}）");
                }
            }

            isSpawning = false;
            LogSpawnResults(successfulSpawns, attemptCount);
        }

        private System.Collections.IEnumerator SpawnPrefabsCoroutine()
        {
            isSpawning = true;
            spawnedPositions.Clear();
            currentSpawnedCount = 0;

            SetupClusterCenters();

            int totalSuccessfulSpawns = 0;
            int totalAttemptCount = 0;

            Debug.Log($"开始协程生成多种预制体，使用 {distributionMode} 分布模式...");

            foreach (var config in prefabConfigs)
            {
                if (!config.enabled || config.prefab == null || config.spawnCount <= 0)
                    continue;

                Debug.Log($"正在生成 {config.prefab.name}：{config.spawnCount} 个，最小间距：{config.minimumDistance}");

                int successfulSpawns = 0;
                int attemptCount = 0;

                // Same algorithm as SpawnPrefabsImmediate, but it yields so that other frames can
                // run between spawns.
                while (successfulSpawns < config.spawnCount && attemptCount < maxAttempts)
                {
                    attemptCount++;
                    totalAttemptCount++;

                    Vector3 potentialPosition = GeneratePositionByMode();

                    if (IsPositionValid(potentialPosition, config.minimumDistance))
                    {
                        var spawnedObject = CreatePrefabInstance(potentialPosition, config.prefab);
                        if (spawnedObject != null)
                        {
                            spawnedPositions.Add(potentialPosition);
                            spawnedObjects.Add(spawnedObject);
                            successfulSpawns++;
                            totalSuccessfulSpawns++;
                            currentSpawnedCount = totalSuccessfulSpawns;

                            if (spawnDelay > 0)
                            {
                                yield return new WaitForSeconds(spawnDelay);
                            }
                            else
                            {
                                yield return null;
                            }
                        }
                    }

                    // Yields every 100 draws even when nothing is accepted, so a crowded area that
                    // rejects most candidates still lets frames through.
                    if (attemptCount % 100 == 0)
                    {
                        yield return null;
                    }
                }

                Debug.Log($"{config.prefab.name} 生成完成：{successfulSpawns}/{config.spawnCount}");
                if (successfulSpawns < config.spawnCount)
                {
                    Debug.LogWarning($"{config.prefab.name} 由于空间限制，只生成了 {successfulSpawns} 个（目标：{config.spawnCount}）");
                }

                // 每种预制体之间稍微等待一下
                yield return null;
            }

            isSpawning = false;
            LogSpawnResults(totalSuccessfulSpawns, totalAttemptCount);
        }

        /// <summary>
        /// Fills clusterCenters only in Clustered and Mixed modes. Manual points take priority when
        /// enabled and the array is non-empty, and null entries are skipped. If every entry is null
        /// the list stays empty, and clustered draws fall back to uniform.
        /// </summary>
        private void SetupClusterCenters()
        {
            clusterCenters.Clear();

            if (distributionMode == DistributionMode.Clustered || distributionMode == DistributionMode.Mixed)
            {
                if (useManualClusters && manualClusterPoints != null && manualClusterPoints.Length > 0)
                {
                    for (int i = 0; i < manualClusterPoints.Length; i++)
                    {
                        if (manualClusterPoints[i] != null)
                        {
                            // A manual point keeps its own Y; the clustered offset has a Y of 0
                            // and the clamp only touches X and Z, so that height carries into the
                            // spawned positions.
                            clusterCenters.Add(manualClusterPoints[i].position);
                        }
                    }
                }
                else
                {
                    // Random centres lie within 80% of the half-size; with areaSize 50 that is ±20
                    // on X and Z, leaving room for the spread around each one.
                    float halfSize = areaSize * 0.5f;
                    for (int i = 0; i < clusterCount; i++)
                    {
                        Vector3 center = new Vector3(
                            transform.position.x + UnityEngine.Random.Range(-halfSize * 0.8f, halfSize * 0.8f),
                            transform.position.y,
                            transform.position.z + UnityEngine.Random.Range(-halfSize * 0.8f, halfSize * 0.8f)
                        );
                        clusterCenters.Add(center);
                    }
                }

                clusterCenterCount = clusterCenters.Count;
                Debug.Log($"设置了 {clusterCenters.Count} 个聚集中心点");
            }
        }

        private Vector3 GeneratePositionByMode()
        {
            switch (distributionMode)
            {
                case DistributionMode.Uniform:
                    return GenerateUniformPosition();
                
                case DistributionMode.Clustered:
                    return GenerateClusteredPosition();
                
                case DistributionMode.Noise:
                    return GenerateNoiseBasedPosition();
                
                case DistributionMode.Mixed:
                    return GenerateMixedPosition();
                
                // Only reached by an integer cast outside the four named modes, which falls back
                // to uniform.
                default:
                    return GenerateUniformPosition();
            }
        }

        private Vector3 GenerateUniformPosition()
        {
            float halfSize = areaSize * 0.5f;
            return new Vector3(
                transform.position.x + UnityEngine.Random.Range(-halfSize, halfSize),
                transform.position.y,
                transform.position.z + UnityEngine.Random.Range(-halfSize, halfSize)
            );
        }

        private Vector3 GenerateClusteredPosition()
        {
            if (clusterCenters.Count == 0)
            {
                return GenerateUniformPosition();
            }

            // The integer Range excludes its maximum, so the index is always valid.
            Vector3 clusterCenter = clusterCenters[UnityEngine.Random.Range(0, clusterCenters.Count)];
            
            float angle = UnityEngine.Random.Range(0f, 360f) * Mathf.Deg2Rad;
            // Box-Muller: sqrt(-2 ln u1)·cos(2π u2) is a standard normal, and Abs makes it a
            // half-normal radius. The lower bound of 0.001 keeps Log away from 0. With radius 15
            // and strength 0.8, a sample of 1 gives 12; the largest possible sample, about 3.72,
            // gives about 44.6, which the next line caps to 15.
            float distance = Mathf.Abs(Mathf.Sqrt(-2.0f * Mathf.Log(UnityEngine.Random.Range(0.001f, 1.0f))) * Mathf.Cos(2.0f * Mathf.PI * UnityEngine.Random.Range(0.0f, 1.0f))) * clusterRadius * clusterStrength;
            distance = Mathf.Min(distance, clusterRadius);

            Vector3 offset = new Vector3(
                Mathf.Cos(angle) * distance,
                0f,
                Mathf.Sin(angle) * distance
            );

            Vector3 finalPosition = clusterCenter + offset;

            float halfSize = areaSize * 0.5f;
            // Points that would fall outside the square are moved onto its edge instead of being
            // redrawn.
            finalPosition.x = Mathf.Clamp(finalPosition.x, transform.position.x - halfSize, transform.position.x + halfSize);
            finalPosition.z = Mathf.Clamp(finalPosition.z, transform.position.z - halfSize, transform.position.z + halfSize);

            return finalPosition;
        }

        private Vector3 GenerateNoiseBasedPosition()
        {
            Vector3 position;
            float noiseValue;
            int safetyCounter = 0;
            int maxSafetyAttempts = 50;

            // Rejection sampling: draw uniformly and keep the point once its noise reaches the
            // threshold. After 50 failures the last draw is returned even though it is below the
            // threshold.
            do
            {
                position = GenerateUniformPosition();
                
                // The Vector2 offset's y component shifts the world Z coordinate.
                float x = (position.x + noiseOffset.x) * noiseScale;
                float z = (position.z + noiseOffset.y) * noiseScale;
                noiseValue = Mathf.PerlinNoise(x, z);

                safetyCounter++;
            }
            while (noiseValue < noiseThreshold && safetyCounter < maxSafetyAttempts);

            return position;
        }

        private Vector3 GenerateMixedPosition()
        {
            float totalWeight = uniformWeight + clusterWeight;
            // Both weights at 0 would divide by zero in the next line, so this falls back to
            // uniform.
            if (totalWeight <= 0f) return GenerateUniformPosition();

            float uniformProbability = uniformWeight / totalWeight;

            bool useUniform = UnityEngine.Random.Range(0f, 1f) < uniformProbability;

            if (useUniform)
            {
                return GenerateUniformPosition();
            }
            else
            {
                return GenerateClusteredPosition();
            }
        }

        /// <summary>
        /// Same sampling as GenerateUniformPosition, but with the half-extent passed in.
        /// </summary>
        private Vector3 GetRandomPosition(float halfSize)
        {
            return new Vector3(
                transform.position.x + UnityEngine.Random.Range(-halfSize, halfSize),
                transform.position.y,
                transform.position.z + UnityEngine.Random.Range(-halfSize, halfSize)
            );
        }

        /// <summary>
        /// Linear scan using full 3D distance; an empty list accepts any point. For example, with
        /// minDistance 2, a point 1.5 away from any earlier one is rejected.
        /// </summary>
        private bool IsPositionValid(Vector3 newPosition, float minDistance = 1f)
        {
            foreach (var existingPosition in spawnedPositions)
            {
                if (Vector3.Distance(newPosition, existingPosition) < minDistance)
                {
                    return false;
                }
            }
            return true;
        }

        private GameObject CreatePrefabInstance(Vector3 position, GameObject prefab)
        {
            // The given world position is kept while the instance is parented under this
            // transform; the prefab's own rotation is replaced by identity.
            GameObject instance = Instantiate(prefab, position, Quaternion.identity, transform);

            if (useRandomYRotation)
            {
                instance.transform.rotation = Quaternion.Euler(0, UnityEngine.Random.Range(0f, 360f), 0);
            }

            return instance;
        }

        /// <summary>
        /// The target is the sum of spawnCount over every enabled config that has a prefab,
        /// compared against the run's total.
        /// </summary>
        private void LogSpawnResults(int successfulSpawns, int attemptCount)
        {
            int totalRequested = 0;
            foreach (var config in prefabConfigs)
            {
                if (config.enabled && config.prefab != null)
                {
                    totalRequested += config.spawnCount;
                }
            }

            Debug.Log($"生成完成！成功生成 {successfulSpawns} 个预制体，总尝试次数：{attemptCount}");
            if (successfulSpawns < totalRequested)
            {
                Debug.LogWarning($"由于空间限制，只生成了 {successfulSpawns} 个预制体（目标：{totalRequested}）。建议减少生成数量或增加区域大小/减小最小距离。");
            }
        }

        /// <summary>
        /// Drawn only while selected. Centres and placed points appear only in play mode, since the
        /// lists are filled at run time, while manual points are previewed only in edit mode.
        /// </summary>
        void OnDrawGizmosSelected()
        {
            Gizmos.color = Color.green;
            Vector3 center = transform.position;
            Vector3 size = new Vector3(areaSize, 0.1f, areaSize);
            Gizmos.DrawWireCube(center, size);

            if (Application.isPlaying && clusterCenters.Count > 0)
            {
                Gizmos.color = Color.yellow;
                foreach (var clusterCenter in clusterCenters)
                {
                    Gizmos.DrawWireSphere(clusterCenter, clusterRadius);
                    Gizmos.DrawSphere(clusterCenter, 1f);
                }
            }

            if (Application.isPlaying && spawnedPositions.Count > 0)
            {
                Gizmos.color = Color.red;
                foreach (var position in spawnedPositions)
                {
                    Gizmos.DrawWireSphere(position, 0.5f);
                }
            }

            if (!Application.isPlaying && useManualClusters && manualClusterPoints != null)
            {
                Gizmos.color = Color.cyan;
                foreach (var clusterPoint in manualClusterPoints)
                {
                    if (clusterPoint != null)
                    {
                        Gizmos.DrawWireSphere(clusterPoint.position, clusterRadius);
                        Gizmos.DrawSphere(clusterPoint.position, 1f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// An empty marker attribute applied to the debug fields above.
    /// </summary>
    public class ReadOnlyAttribute : PropertyAttribute
    {
    }
}
