/*
 * Gathers up to six box shapes and one circle held in this component's slots and publishes their
 * world XZ centers, extents and densities, plus two fog transition values, as global shader
 * properties. Because it also runs in edit mode, Update compares each assigned shape's current
 * state against a cached snapshot. It republishes only when something differs or the dirty flag is
 * set, then refreshes the snapshot and clears the flag. Boxes go into two Vector4 packs of three
 * slots each, with the fourth component zeroed, and empty slots are written with fixed placeholder
 * values. Editor-facing helpers create child shape objects into the first free slot or assign
 * existing children in hierarchy order, and each sets the dirty flag so the next Update
 * republishes.
 */
using UnityEngine;

namespace VelteTia.Runtime.Features
{
    /// <summary>
    /// 场景级SDF管线 - 7图形总控制器
    /// 挂载到包含所有SDF形状作为子物体的空GameObject上
    /// 自动收集子形状数据并批量传入Shader
    /// 通过 _SdfBoxCenterX_A 等全局Shader属性实现
    /// </summary>
    [ExecuteAlways]
    public class Sdf7ShapeController : MonoBehaviour
    {
        /// <summary>
        /// Slot order matters: box1..box3 go to the "_A" packs as x, y, z, and box4..box6 go to the
        /// "_B" packs.
        /// </summary>
        [Header("Box Shapes")]
        public SdfBoxShape_7Shape box1;
        public SdfBoxShape_7Shape box2;
        public SdfBoxShape_7Shape box3;
        public SdfBoxShape_7Shape box4;
        public SdfBoxShape_7Shape box5;
        public SdfBoxShape_7Shape box6;

        [Header("Circle Shape")]
        public SdfCircleShape_7Shape circle;

        /// <summary>
        /// Fog start and end are sent as x and y of one global vector, and each Update compares
        /// them with Mathf.Approximately.
        /// </summary>
        [Header("Fog Transition")]
        [Tooltip("雾效SDF过渡起始值")]
        public float fogTransitionStart = -5f;
        [Tooltip("雾效SDF过渡结束值")]
        public float fogTransitionEnd = 5f;

        [Header("Debug")]
        public bool showDebugInfo = false;

        // 缓存检测变化（避免每帧重建）
        private bool isDirty = true;
        /// <summary>
        /// Indexed like GetBoxArray (slot 0 = box1). Entries are written only for non-null slots,
        /// so a slot that is cleared keeps its last values but is no longer compared.
        /// </summary>
        private Vector3[] cachedBoxPositions = new Vector3[6];
        private Vector2[] cachedBoxHalfSizes = new Vector2[6];
        private float[] cachedBoxDensities = new float[6];
        /// <summary>
        /// Snapshot of the circle, refreshed only while a circle is assigned.
        /// </summary>
        private Vector3 cachedCirclePos;
        private float cachedCircleRadius;
        private float cachedCircleDensity;
        private float cachedFogTransitionStart;
        private float cachedFogTransitionEnd;

        // 预缓存Shader属性ID
        private static readonly int _SdfBoxCenterX_A = Shader.PropertyToID("_SdfBoxCenterX_A");
        /// <summary>
        /// Property IDs are resolved once per class rather than hashing the names on every publish.
        /// </summary>
        private static readonly int _SdfBoxCenterZ_A = Shader.PropertyToID("_SdfBoxCenterZ_A");
        private static readonly int _SdfBoxHalfX_A = Shader.PropertyToID("_SdfBoxHalfX_A");
        private static readonly int _SdfBoxHalfZ_A = Shader.PropertyToID("_SdfBoxHalfZ_A");
        private static readonly int _SdfBoxCenterX_B = Shader.PropertyToID("_SdfBoxCenterX_B");
        private static readonly int _SdfBoxCenterZ_B = Shader.PropertyToID("_SdfBoxCenterZ_B");
        private static readonly int _SdfBoxHalfX_B = Shader.PropertyToID("_SdfBoxHalfX_B");
        private static readonly int _SdfBoxHalfZ_B = Shader.PropertyToID("_SdfBoxHalfZ_B");
        private static readonly int _SdfBoxDensity_A = Shader.PropertyToID("_SdfBoxDensity_A");
        private static readonly int _SdfBoxDensity_B = Shader.PropertyToID("_SdfBoxDensity_B");
        /// <summary>
        /// Circle and fog properties carry a "7S" suffix, while box properties use the "_A"/"_B"
        /// pack suffixes.
        /// </summary>
        private static readonly int _SdfCircle7S = Shader.PropertyToID("_SdfCircle7S");
        private static readonly int _SdfCircleDensity7S = Shader.PropertyToID("_SdfCircleDensity7S");
        private static readonly int _FogSdfTransitionParams7S = Shader.PropertyToID("_FogSdfTransitionParams7S");

        /// <summary>
        /// UpdateCache makes the snapshot match the current values, so the change check alone would
        /// report nothing. The dirty flag set first is what forces the first publish after
        /// enabling.
        /// </summary>
        private void OnEnable()
        {
            isDirty = true;
            UpdateCache();
        }

        /// <summary>
        /// Covers Inspector edits on this component, such as slot reassignment or fog values. Edits
        /// on the shape components themselves are caught by HasAnyShapeChanged instead.
        /// </summary>
        private void OnValidate()
        {
            isDirty = true;
        }

        /// <summary>
        /// The dirty flag is cleared only after publishing and caching, so a MarkDirty call always
        /// yields exactly one republish on the next Update.
        /// </summary>
        private void Update()
        {
            // 检测变化：只有在Inspector修改、拖拽移动或缓存失效时才重算
            if (isDirty || HasAnyShapeChanged())
            {
                UpdateShaderParams();
                UpdateCache();
                isDirty = false;
            }
        }

        /// <summary>
        /// 检查任何形状是否发生变化（位置/大小/密度）
        /// </summary>
        private bool HasAnyShapeChanged()
        {
            // GetBoxArray builds a new array on every call, so this check allocates once per
            // Update whenever the dirty flag is not already set.
            var boxes = GetBoxArray();
            for (int i = 0; i < 6; i++)
            {
                if (boxes[i] != null)
                {
                    // Unity's Vector3 and Vector2 inequality operators compare with a small
                    // tolerance, while floats use Mathf.Approximately. Tiny jitter therefore does
                    // not trigger a republish.
                    if (boxes[i].transform.position != cachedBoxPositions[i]) return true;
                    if (boxes[i].halfSize != cachedBoxHalfSizes[i]) return true;
                    if (!Mathf.Approximately(boxes[i].density, cachedBoxDensities[i])) return true;
                }
            }

            // Only assigned shapes are checked. A slot becoming null is not detected here and
            // relies on OnValidate or the helpers setting isDirty.
            if (circle != null)
            {
                if (circle.transform.position != cachedCirclePos) return true;
                if (!Mathf.Approximately(circle.radius, cachedCircleRadius)) return true;
                if (!Mathf.Approximately(circle.density, cachedCircleDensity)) return true;
            }

            // Fog values are compared even when no shapes are assigned.
            if (!Mathf.Approximately(fogTransitionStart, cachedFogTransitionStart)) return true;
            if (!Mathf.Approximately(fogTransitionEnd, cachedFogTransitionEnd)) return true;

            return false;
        }

        /// <summary>
        /// Copies the same fields HasAnyShapeChanged compares, so the two methods must stay in step
        /// when a compared field is added.
        /// </summary>
        private void UpdateCache()
        {
            var boxes = GetBoxArray();
            for (int i = 0; i < 6; i++)
            {
                if (boxes[i] != null)
                {
                    cachedBoxPositions[i] = boxes[i].transform.position;
                    cachedBoxHalfSizes[i] = boxes[i].halfSize;
                    cachedBoxDensities[i] = boxes[i].density;
                }
            }

            if (circle != null)
            {
                cachedCirclePos = circle.transform.position;
                cachedCircleRadius = circle.radius;
                cachedCircleDensity = circle.density;
            }

            cachedFogTransitionStart = fogTransitionStart;
            cachedFogTransitionEnd = fogTransitionEnd;
        }

        /// <summary>
        /// 核心方法：收集所有子形状数据并以全局Shader属性传入Shader
        /// </summary>
        private void UpdateShaderParams()
        {
            // Box A/B (3+3 slots)
            var a = GetBoxParams(box1);
            // Each result is (cx, cz, hx, hz) for an assigned box, or the placeholder from
            // GetBoxParams for an empty slot.
            var b = GetBoxParams(box2);
            var c = GetBoxParams(box3);
            var d = GetBoxParams(box4);
            var e = GetBoxParams(box5);
            var f = GetBoxParams(box6);

            // Pack into vec4 packs
            // Pack A: [centerX0, centerX1, centerX2, unused]
            Shader.SetGlobalVector(_SdfBoxCenterX_A, new Vector4(a.x, b.x, c.x, 0f));
            // Each property holds one component for three boxes. For example, box1 at world (5, 0,
            // -3) with halfSize (10, 4) gives CenterX_A.x = 5, CenterZ_A.x = -3, HalfX_A.x = 10
            // and HalfZ_A.x = 4.
            Shader.SetGlobalVector(_SdfBoxCenterZ_A, new Vector4(a.y, b.y, c.y, 0f));
            Shader.SetGlobalVector(_SdfBoxHalfX_A, new Vector4(a.z, b.z, c.z, 0f));
            Shader.SetGlobalVector(_SdfBoxHalfZ_A, new Vector4(a.w, b.w, c.w, 0f));

            // Pack B: [centerX0, centerX1, centerX2, unused]
            Shader.SetGlobalVector(_SdfBoxCenterX_B, new Vector4(d.x, e.x, f.x, 0f));
            // Same layout as the "_A" packs, with box4, box5 and box6 in x, y and z.
            Shader.SetGlobalVector(_SdfBoxCenterZ_B, new Vector4(d.y, e.y, f.y, 0f));
            Shader.SetGlobalVector(_SdfBoxHalfX_B, new Vector4(d.z, e.z, f.z, 0f));
            Shader.SetGlobalVector(_SdfBoxHalfZ_B, new Vector4(d.w, e.w, f.w, 0f));

            // Density: 压缩到 vec4 × 2 = 8 slots
            float dA = box1 != null ? box1.density : 1f;
            // Empty slots send density 1, which matches the field's default on the shape base
            // class.
            float dB = box2 != null ? box2.density : 1f;
            float dC = box3 != null ? box3.density : 1f;
            Shader.SetGlobalVector(_SdfBoxDensity_A, new Vector4(dA, dB, dC, 0f));

            // Densities for box4..box6 fill the second pack.
            float dD = box4 != null ? box4.density : 1f;
            float dE = box5 != null ? box5.density : 1f;
            float dF = box6 != null ? box6.density : 1f;
            Shader.SetGlobalVector(_SdfBoxDensity_B, new Vector4(dD, dE, dF, 0f));

            // Circle
            if (circle != null)
            {
                // The circle's params are (cx, cz, radius, 0), and w is forced to 0 again here.
                var cParams = circle.GetShaderParams();
                Shader.SetGlobalVector(_SdfCircle7S, new Vector4(cParams.x, cParams.y, cParams.z, 0f));
                Shader.SetGlobalFloat(_SdfCircleDensity7S, circle.density);
            }
            else
            {
                // With no circle assigned, the property gets center (0, 0) and radius 99999, with
                // density 1.
                Shader.SetGlobalVector(_SdfCircle7S, new Vector4(0f, 0f, 99999f, 0f));
                Shader.SetGlobalFloat(_SdfCircleDensity7S, 1f);
            }

            // Fog Transition
            Shader.SetGlobalVector(_FogSdfTransitionParams7S, new Vector4(fogTransitionStart, fogTransitionEnd, 0f, 0f));

            // Logging happens only when a republish occurs, not on every frame.
            if (showDebugInfo)
            {
                LogDebugInfo();
            }
        }

        /// <summary>
        /// 获取单个Box的shader参数
        /// 返回: (cx, cz, hx, hz)
        /// </summary>
        private Vector4 GetBoxParams(SdfBoxShape_7Shape box)
        {
            // An assigned box supplies its own world-space center and half size.
            if (box != null)
            {
                return box.GetShaderParams();
            }
            else
            {
                // 空槽：极大的half值使其永远不激活
                return new Vector4(0f, 0f, 99999f, 99999f);
            }
        }

        /// <summary>
        /// The order box1..box6 defines the slot index used by the cache arrays and by the change
        /// check.
        /// </summary>
        private SdfBoxShape_7Shape[] GetBoxArray()
        {
            return new SdfBoxShape_7Shape[] { box1, box2, box3, box4, box5, box6 };
        }

        private void LogDebugInfo()
        {
            // Counts only assigned box slots, out of six.
            int boxCount = 0;
            foreach (var b in GetBoxArray())
            {
                if (b != null) boxCount++;
            }
            Debug.Log($"[Sdf7ShapeController] Boxes:{boxCount}/6 Circle:{(circle != null ? "Yes" : "No")} Transition:({fogTransitionStart},{fogTransitionEnd})");
        }

        /// <summary>
        /// 获取已分配的形状数量（用于外部UI显示）
        /// </summary>
        public int GetAssignedShapeCount()
        {
            // The result ranges from 0 to 7: six box slots plus one circle.
            int count = 0;
            if (box1 != null) count++;
            if (box2 != null) count++;
            if (box3 != null) count++;
            if (box4 != null) count++;
            if (box5 != null) count++;
            if (box6 != null) count++;
            if (circle != null) count++;
            return count;
        }

        /// <summary>
        /// 手动强制刷新（供外部调用）
        /// </summary>
        public void MarkDirty()
        {
            // Forces the next Update to republish even when no compared value changed.
            isDirty = true;
        }

        /// <summary>
        /// 自动收集所有子形状并分配到可用槽位
        /// </summary>
        public void AutoAssignChildShapes()
        {
            // GetComponentsInChildren searches this GameObject and its descendants in hierarchy
            // order and skips inactive ones by default.
            var boxes = GetComponentsInChildren<SdfBoxShape_7Shape>();
            var circles = GetComponentsInChildren<SdfCircleShape_7Shape>();

            // Only slots with a found shape are overwritten; the rest keep their old references.
            // For example, with two boxes found, box1 and box2 are replaced and box3..box6 stay as
            // they were. Boxes beyond six and circles beyond the first are ignored.
            if (boxes.Length >= 1) box1 = boxes[0];
            if (boxes.Length >= 2) box2 = boxes[1];
            if (boxes.Length >= 3) box3 = boxes[2];
            if (boxes.Length >= 4) box4 = boxes[3];
            if (boxes.Length >= 5) box5 = boxes[4];
            if (boxes.Length >= 6) box6 = boxes[5];
            if (circles.Length >= 1) circle = circles[0];

            isDirty = true;
        }

        /// <summary>
        /// 创建一个新的方形子物体并自动分配到可用槽位
        /// </summary>
        public GameObject CreateBoxShape(string shapeName = null)
        {
            // This is the first empty slot, or -1 when all six slots are filled.
            int slotIndex = GetNextBoxIndex();
            if (slotIndex < 0)
            {
                Debug.LogWarning("[Sdf7ShapeController] 已达到最大方形数量(6)");
                return null;
            }

            // The default name uses the 1-based slot number, so slot index 2 yields "Box_3".
            GameObject go = new GameObject(string.IsNullOrEmpty(shapeName) ? $"Box_{slotIndex + 1}" : shapeName);
            // After parenting, the local position is reset so the new shape sits at the
            // controller's origin.
            go.transform.SetParent(transform);
            go.transform.localPosition = Vector3.zero;

            // The new box starts with the shape defaults: halfSize (10, 10) and density 1.
            var box = go.AddComponent<SdfBoxShape_7Shape>();
            AssignBoxToSlot(slotIndex, box);
            isDirty = true;

            return go;
        }

        /// <summary>
        /// 创建一个新的圆形子物体
        /// </summary>
        public GameObject CreateCircleShape(string shapeName = null)
        {
            // Only one circle slot exists, so a second request returns null without creating
            // anything.
            if (circle != null)
            {
                Debug.LogWarning("[Sdf7ShapeController] 圆形已存在");
                return null;
            }

            GameObject go = new GameObject(string.IsNullOrEmpty(shapeName) ? "Circle" : shapeName);
            go.transform.SetParent(transform);
            go.transform.localPosition = Vector3.zero;

            circle = go.AddComponent<SdfCircleShape_7Shape>();
            isDirty = true;

            return go;
        }

        /// <summary>
        /// 一键创建标准7图形配置（6方形 + 1圆形）
        /// </summary>
        public void CreateAllShapes()
        {
            // Each pass re-checks for a free slot, so at most six boxes are created and fully
            // filled slots produce none. Existing assignments are kept.
            for (int i = 0; i < 6; i++)
            {
                int idx = GetNextBoxIndex();
                if (idx >= 0)
                {
                    CreateBoxShape();
                }
            }

            if (circle == null)
            {
                CreateCircleShape();
            }
        }

        /// <summary>
        /// Lower slots are filled first, so gaps are reused. For example, with box1 and box3
        /// assigned, this returns 1.
        /// </summary>
        private int GetNextBoxIndex()
        {
            if (box1 == null) return 0;
            if (box2 == null) return 1;
            if (box3 == null) return 2;
            if (box4 == null) return 3;
            if (box5 == null) return 4;
            if (box6 == null) return 5;
            return -1; // 已满
        }

        /// <summary>
        /// Indices outside 0..5 change nothing.
        /// </summary>
        private void AssignBoxToSlot(int idx, SdfBoxShape_7Shape shape)
        {
            switch (idx)
            {
                case 0: box1 = shape; break;
                case 1: box2 = shape; break;
                case 2: box3 = shape; break;
                case 3: box4 = shape; break;
                case 4: box5 = shape; break;
                case 5: box6 = shape; break;
            }
        }
    }
}
