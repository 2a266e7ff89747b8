/*
 * Defines the shape components the controller reads. An abstract base holds density and gizmo
 * settings, and box and circle subclasses report their world XZ center plus size as a Vector4.
 * Each also draws a flat outline at the shape's height offset in the Scene view when selected.
 */
using UnityEngine;

namespace VelteTia.Runtime.Features
{
    // ======================== 形状基类 ========================

    /// <summary>
    /// SDF形状基类 - 配合 Sdf7ShapeController 使用
    /// </summary>
    [ExecuteAlways]
    public abstract class SdfShapeBase_7Shape : MonoBehaviour
    {
        /// <summary>
        /// These settings affect only Scene-view drawing, never shader data.
        /// </summary>
        [Header("Gizmo")]
        [SerializeField] protected Color gizmoColor = Color.cyan;
        [SerializeField] protected bool showGizmo = true;
        [SerializeField] protected float gizmoHeight = 0.1f;

        /// <summary>
        /// The Range attribute limits Inspector input only; code can still assign values outside
        /// 0..1.
        /// </summary>
        [Range(0f, 1f), Header("Density")]
        public float density = 1f;

        /// <summary>
        /// 返回写入Shader属性的数据（由具体形状类型自行定义字段含义）
        /// Box: vec4(cx, cz, halfX, halfZ)
        /// Circle: vec4(cx, cz, radius, 0)
        /// </summary>
        public abstract Vector4 GetShaderParams();

        protected abstract void DrawGizmo();

        /// <summary>
        /// Gizmos draw only while the object is selected and showGizmo is set.
        /// </summary>
        protected virtual void OnDrawGizmosSelected()
        {
            if (showGizmo) DrawGizmo();
        }
    }

    // ======================== 方形实现 ========================

    /// <summary>
    /// 7图形SDF方形
    /// 通过 Sdf7ShapeController 自动收集传入Shader，无需手动设置属性
    /// </summary>
    public class SdfBoxShape_7Shape : SdfShapeBase_7Shape
    {
        [Header("Box")]
        public Vector2 halfSize = new Vector2(10, 10);

        public override Vector4 GetShaderParams()
        {
            // Only world position is used; rotation and scale do not affect the result.
            var pos = transform.position;
            return new Vector4(pos.x, pos.z, halfSize.x, halfSize.y);
        }

        protected override void DrawGizmo()
        {
            var cen = transform.position;
            cen.y += gizmoHeight;
            Gizmos.color = gizmoColor;

            // Corners are axis-aligned in world space, so the outline ignores the object's
            // rotation.
            Vector3 bl = cen + new Vector3(-halfSize.x, 0, -halfSize.y);
            Vector3 br = cen + new Vector3(halfSize.x, 0, -halfSize.y);
            Vector3 tr = cen + new Vector3(halfSize.x, 0, halfSize.y);
            Vector3 tl = cen + new Vector3(-halfSize.x, 0, halfSize.y);

            Gizmos.DrawLine(bl, br);
            Gizmos.DrawLine(br, tr);
            Gizmos.DrawLine(tr, tl);
            Gizmos.DrawLine(tl, bl);
        }
    }

    // ======================== 圆形实现 ========================

    /// <summary>
    /// 7图形SDF圆形
    /// 通过 Sdf7ShapeController 自动收集传入Shader，无需手动设置属性
    /// </summary>
    public class SdfCircleShape_7Shape : SdfShapeBase_7Shape
    {
        [Header("Circle")]
        public float radius = 20f;

        public override Vector4 GetShaderParams()
        {
            var pos = transform.position;
            return new Vector4(pos.x, pos.z, radius, 0f);
        }

        /// <summary>
        /// 32 segments give 11.25 degrees per segment.
        /// </summary>
        private const int GizmoSegments = 32;

        protected override void DrawGizmo()
        {
            var cen = transform.position;
            cen.y += gizmoHeight;
            Gizmos.color = gizmoColor;
            DrawWireCircle(cen, radius, GizmoSegments);
        }

        private void DrawWireCircle(Vector3 center, float r, int segments)
        {
            // Drawing starts at angle 0, and i runs to segments inclusive so the last point lands
            // at 2π, back on the start, closing the loop.
            Vector3 prev = center + new Vector3(r, 0, 0);
            for (int i = 1; i <= segments; i++)
            {
                float angle = ((float)i / segments) * Mathf.PI * 2f;
                Vector3 next = center + new Vector3(
                    Mathf.Cos(angle) * r, 0, Mathf.Sin(angle) * r);
                Gizmos.DrawLine(prev, next);
                prev = next;
            }
        }
    }
}
