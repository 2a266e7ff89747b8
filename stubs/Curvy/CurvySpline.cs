// Stand-in for the Curvy spline library's CurvySpline: a component holding control points (its child objects) and
// interpolating between them (linear, Catmull-Rom, TCB, Bezier with automatic handles, or B-spline), with lengths,
// TF/distance conversion, caches, orientation, nearest points and the editing the bindings call.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reflection;
using ToolBuddy.Pooling.Collections;
using UnityEngine;

namespace FluffyUnderware.Curvy
{
    public class CurvySpline : MonoBehaviour
    {
        // Samples per segment behind lengths, distance look-ups, orientation and nearest points.
        private const int Steps = 32;

        [SerializeField] private CurvyInterpolation m_Interpolation = CurvyInterpolation.CatmullRom;
        [SerializeField] private bool m_RestrictTo2D;
        [SerializeField] private CurvyPlane m_Restricted2DPlane = CurvyPlane.XY;
        [SerializeField] private float m_AutoHandleDistance = 0.39f;
        [SerializeField] private bool m_Closed;
        [SerializeField] private bool m_AutoEndTangents = true;
        [SerializeField] private CurvyOrientation m_Orientation = CurvyOrientation.Dynamic;
        [SerializeField] private int m_CacheDensity = 50;
        [SerializeField] private float m_MaxPointsPerUnit = 8f;
        [SerializeField] private CalculationMode m_TangentCachingMode = CalculationMode.Precise;
        [SerializeField] private float m_Tension;
        [SerializeField] private float m_Continuity;
        [SerializeField] private float m_Bias;
        [SerializeField] private int m_BSplineDegree = 2;
        [SerializeField] private bool m_IsBSplineClamped = true;

        public CurvyUpdateMethod UpdateIn = CurvyUpdateMethod.Update;
        public Color GizmoColor = new Color(0.71f, 0.71f, 0.71f, 1f);
        public Color GizmoSelectionColor = new Color(0.15f, 0.35f, 0.68f, 1f);
        /// <summary>
        /// UsePooling and UseThreading are read nowhere in this stub, so setting them changes
        /// nothing, unlike Curvy, which uses them to pool arrays and to spread refresh work over
        /// threads.
        /// </summary>
        public bool UsePooling = true;
        public bool UseThreading;
        public bool CheckTransform = true;
        public bool ShowGizmos = true;
        public CurvySplineEvent OnRefresh = new CurvySplineEvent();
        public CurvySplineEvent OnInitialized = new CurvySplineEvent();
        public CurvySplineEvent OnAfterControlPointChanges = new CurvySplineEvent();
        public CurvySplineEvent OnBeforeControlPointAdd = new CurvySplineEvent();
        public CurvySplineEvent OnAfterControlPointAdd = new CurvySplineEvent();
        public CurvySplineEvent OnBeforeControlPointDelete = new CurvySplineEvent();
        public Action<CurvySpline> OnGlobalCoordinatesChanged;

        private readonly List<CurvySplineSegment> m_ControlPoints = new List<CurvySplineSegment>();
        private bool m_Dirty = true;
        // Control point index of each segment's start; per segment the samples, their ups and running distances.
        private int[] m_Seg;
        private Vector3[][] m_Points;
        private Vector3[][] m_Ups;
        private float[][] m_Dist;
        private float[] m_Starts;
        private Vector3[] m_PosCache;
        private Vector3[] m_TanCache;
        private Vector3[] m_UpCache;
        private float[] m_TFCache;

        // ---- settings ----

        public CurvyInterpolation Interpolation { get => m_Interpolation; set => Set(ref m_Interpolation, value); }
        public bool RestrictTo2D { get => m_RestrictTo2D; set => Set(ref m_RestrictTo2D, value); }
        public CurvyPlane Restricted2DPlane { get => m_Restricted2DPlane; set => Set(ref m_Restricted2DPlane, value); }
        public float AutoHandleDistance { get => m_AutoHandleDistance; set => Set(ref m_AutoHandleDistance, value); }
        public bool Closed { get => m_Closed; set => Set(ref m_Closed, value); }
        public bool AutoEndTangents { get => m_AutoEndTangents; set => Set(ref m_AutoEndTangents, value); }
        public CurvyOrientation Orientation { get => m_Orientation; set => Set(ref m_Orientation, value); }
        public int CacheDensity { get => m_CacheDensity; set => Set(ref m_CacheDensity, Mathf.Clamp(value, 1, 100)); }
        public float MaxPointsPerUnit { get => m_MaxPointsPerUnit; set => Set(ref m_MaxPointsPerUnit, value); }
        public CalculationMode TangentCachingMode { get => m_TangentCachingMode; set => Set(ref m_TangentCachingMode, value); }
        public float Tension { get => m_Tension; set => Set(ref m_Tension, value); }
        public float Continuity { get => m_Continuity; set => Set(ref m_Continuity, value); }
        public float Bias { get => m_Bias; set => Set(ref m_Bias, value); }
        public int BSplineDegree { get => m_BSplineDegree; set => Set(ref m_BSplineDegree, Mathf.Max(1, value)); }
        public bool IsBSplineClamped { get => m_IsBSplineClamped; set => Set(ref m_IsBSplineClamped, value); }

        private void Set<T>(ref T field, T value)
        {
            field = value;
            m_Dirty = true;
        }

        // ---- state ----

        public bool IsInitialized { get; private set; }
        public bool Dirty => m_Dirty;
        public bool GlobalCoordinatesChangedThisFrame { get; private set; }
        public int ControlPointCount => m_ControlPoints.Count;
        public ReadOnlyCollection<CurvySplineSegment> ControlPointsList => m_ControlPoints.AsReadOnly();
        public CurvySplineSegment this[int index] => m_ControlPoints[index];

        /// <summary>Number of segments.</summary>
        public int Count
        {
            get
            {
                Fresh();
                return m_Seg.Length;
            }
        }

        public float Length
        {
            get
            {
                Fresh();
                return m_Starts[m_Seg.Length];
            }
        }

        public int CacheSize
        {
            get
            {
                Fresh();
                return m_PosCache.Length;
            }
        }

        /// <summary>World-space box around the cached points.</summary>
        public Bounds Bounds
        {
            get
            {
                Fresh();
                var bounds = new Bounds(m_PosCache.Length > 0 ? ToWorldPosition(m_PosCache[0]) : transform.position, Vector3.zero);
                foreach (Vector3 p in m_PosCache)
                {
                    bounds.Encapsulate(ToWorldPosition(p));
                }
                return bounds;
            }
        }

        public CurvySplineSegment FirstVisibleControlPoint => Cp(m_ControlPoints.FindIndex(cp => IsControlPointVisible(cp)));
        public CurvySplineSegment LastVisibleControlPoint => Cp(m_ControlPoints.FindLastIndex(cp => IsControlPointVisible(cp)));

        public CurvySplineSegment FirstSegment
        {
            get
            {
                Fresh();
                return m_Seg.Length == 0 ? null : m_ControlPoints[m_Seg[0]];
            }
        }

        public CurvySplineSegment LastSegment
        {
            get
            {
                Fresh();
                return m_Seg.Length == 0 ? null : m_ControlPoints[m_Seg[m_Seg.Length - 1]];
            }
        }

        // ---- creation and the frame loop ----

        public static CurvySpline Create() => new GameObject("Curvy Spline", typeof(CurvySpline)).GetComponent<CurvySpline>();

        /// <summary>A new spline with the settings (not the points) of takeOptionsFrom.</summary>
        public static CurvySpline Create(CurvySpline takeOptionsFrom)
        {
            CurvySpline spline = Create();
            foreach (FieldInfo f in SerializedFields.Fields(typeof(CurvySpline)))
            {
                if (f.FieldType.IsValueType)
                {
                    f.SetValue(spline, f.GetValue(takeOptionsFrom));
                }
            }
            return spline;
        }

        public void Start()
        {
            if (IsInitialized)
            {
                return;
            }
            SyncSplineFromHierarchy();
            Refresh();
            IsInitialized = true;
            OnInitialized.Invoke(new CurvySplineEventArgs());
        }

        private void Update() => Tick(CurvyUpdateMethod.Update);

        private void LateUpdate() => Tick(CurvyUpdateMethod.LateUpdate);

        private void FixedUpdate() => Tick(CurvyUpdateMethod.FixedUpdate);

        private void Tick(CurvyUpdateMethod method)
        {
            if (method != UpdateIn)
            {
                return;
            }
            GlobalCoordinatesChangedThisFrame = CheckTransform && transform.hasChanged;
            if (GlobalCoordinatesChangedThisFrame)
            {
                transform.hasChanged = false;
                OnGlobalCoordinatesChanged?.Invoke(this);
            }
            if (m_Dirty)
            {
                Refresh();
            }
        }

        // ---- refresh ----

        public void SetDirtyAll() => m_Dirty = true;

        /// <summary>
        /// The dirtyType argument is ignored here and the whole spline is marked dirty, unlike
        /// Curvy, which uses the dirtying type to decide how much has to be recomputed.
        /// </summary>
        public void SetDirtyAll(SplineDirtyingType dirtyType, bool refresh)
        {
            m_Dirty = true;
            if (refresh)
            {
                Refresh();
            }
        }

        /// <summary>
        /// The segment and dirtyType arguments are ignored in this stub and the whole spline goes
        /// dirty, where Curvy marks the given control point dirty rather than every segment.
        /// </summary>
        public void SetDirty(CurvySplineSegment segment, SplineDirtyingType dirtyType) => m_Dirty = true;

        public void SetDirtyPartial(CurvySplineSegment segment, SplineDirtyingType dirtyType) => m_Dirty = true;

        private void Fresh()
        {
            if (m_Dirty)
            {
                Refresh();
            }
        }

        /// <summary>Works out the segments, their samples, lengths and ups, and the caches, from the control points.</summary>
        public void Refresh()
        {
            m_Dirty = false;
            var seg = new List<int>();
            for (int i = 0; i < m_ControlPoints.Count; i++)
            {
                if (StartsSegment(i))
                {
                    seg.Add(i);
                }
            }
            m_Seg = seg.ToArray();
            int count = m_Seg.Length;
            m_Points = new Vector3[count][];
            m_Ups = new Vector3[count][];
            m_Dist = new float[count][];
            m_Starts = new float[count + 1];
            Vector3 up = m_ControlPoints.Count > 0 ? CpUp(0) : Vector3.up;
            for (int s = 0; s < count; s++)
            {
                m_Points[s] = new Vector3[Steps + 1];
                m_Ups[s] = new Vector3[Steps + 1];
                m_Dist[s] = new float[Steps + 1];
                for (int j = 0; j <= Steps; j++)
                {
                    float f = j / (float)Steps;
                    m_Points[s][j] = Curve(s, f, false);
                    if (j > 0)
                    {
                        m_Dist[s][j] = m_Dist[s][j - 1] + Vector3.Distance(m_Points[s][j - 1], m_Points[s][j]);
                    }
                    // Ups here ignore each control point's OrientationAnchor flag, unlike Curvy,
                    // whose Dynamic orientation is smoothed between anchor points.
                    if (m_Orientation == CurvyOrientation.Static)
                    {
                        up = Vector3.Lerp(CpUp(m_Seg[s]), CpUp(NextIndex(m_Seg[s])), f);
                    }
                    // Dynamic carries the previous up on, square to the new tangent.
                    up = m_Orientation == CurvyOrientation.None ? Vector3.up : Vector3.ProjectOnPlane(up, Curve(s, f, true)).normalized;
                    m_Ups[s][j] = up;
                }
                m_Starts[s + 1] = m_Starts[s] + m_Dist[s][Steps];
            }
            int per = count == 0 ? 0 : (CalculateCacheSize(count, m_CacheDensity, m_MaxPointsPerUnit) - 1) / count;
            int size = count == 0 ? 0 : count * per + 1;
            m_PosCache = new Vector3[size];
            m_TanCache = new Vector3[size];
            m_UpCache = new Vector3[size];
            m_TFCache = new float[size];
            for (int c = 0; c < size; c++)
            {
                // Evenly spaced by distance within each segment.
                int s = Math.Min(c / per, count - 1);
                float f = LocalF(s, m_Dist[s][Steps] * (c - s * per) / per);
                m_TFCache[c] = (s + f) / count;
                m_PosCache[c] = Curve(s, f, false);
                m_TanCache[c] = Curve(s, f, true).normalized;
                m_UpCache[c] = Up(s, f);
            }
            for (int c = 0; c < size && m_TangentCachingMode == CalculationMode.Optimized; c++)
            {
                m_TanCache[c] = (m_PosCache[Math.Min(c + 1, size - 1)] - m_PosCache[Math.Max(c - 1, 0)]).normalized;
            }
            OnRefresh.Invoke(new CurvySplineEventArgs());
        }

        // ---- curve maths ----

        private Vector3 P(int i) => m_ControlPoints[i].transform.localPosition;

        private Vector3 CpUp(int i) => m_ControlPoints[i].transform.localRotation * Vector3.up;

        private CurvySplineSegment Cp(int i) => i < 0 ? null : m_ControlPoints[i];

        private int NextIndex(int i) => i + 1 < m_ControlPoints.Count ? i + 1 : (m_Closed && m_ControlPoints.Count > 1 ? 0 : -1);

        private int PrevIndex(int i) => i > 0 ? i - 1 : (m_Closed && m_ControlPoints.Count > 1 ? m_ControlPoints.Count - 1 : -1);

        // Catmull-Rom and TCB need a point before and after a segment: without auto end tangents the open ends only steer.
        private bool Visible(int i)
        {
            bool hidesEnds = !m_Closed && !m_AutoEndTangents && (m_Interpolation == CurvyInterpolation.CatmullRom || m_Interpolation == CurvyInterpolation.TCB);
            return i >= 0 && i < m_ControlPoints.Count && !(hidesEnds && (i == 0 || i == m_ControlPoints.Count - 1));
        }

        private bool StartsSegment(int i) => Visible(i) && NextIndex(i) >= 0 && Visible(NextIndex(i));

        /// <summary>Point (or derivative) of segment s at local f.</summary>
        private Vector3 Curve(int s, float f, bool tangent)
        {
            int i = m_Seg[s], j = NextIndex(i), h = PrevIndex(i), k = NextIndex(j);
            Vector3 p0 = P(i), p1 = P(j), t0 = h < 0 ? p0 : P(h), t1 = k < 0 ? p1 : P(k);
            switch (m_Interpolation)
            {
                case CurvyInterpolation.Linear:
                    return tangent ? p1 - p0 : Vector3.LerpUnclamped(p0, p1, f);
                // Only the spline's own Tension, Continuity and Bias are used, unlike Curvy, where
                // each control point can override these values for its segment.
                case CurvyInterpolation.TCB:
                    return tangent
                        ? TCBTangent(t0, p0, p1, t1, f, m_Tension, m_Continuity, m_Bias, m_Tension, m_Continuity, m_Bias)
                        : TCB(t0, p0, p1, t1, f, m_Tension, m_Continuity, m_Bias, m_Tension, m_Continuity, m_Bias);
                // Handles are always computed automatically in this stub, unlike Curvy, which uses
                // each control point's own HandleIn and HandleOut unless that point has automatic
                // handles turned on.
                case CurvyInterpolation.Bezier:
                    // Automatic handles: along the line from the neighbour before to the one after.
                    float a = m_AutoHandleDistance * 0.5f;
                    Vector3 out0 = p0 + (p1 - t0) * a, in1 = p1 - (t1 - p0) * a;
                    return tangent ? BezierTangent(out0, p0, p1, in1, f) : Bezier(out0, p0, p1, in1, f);
                case CurvyInterpolation.BSpline:
                    float u = (s + f) / m_Seg.Length;
                    if (!tangent)
                    {
                        return BSplinePoint(u);
                    }
                    float lo = Mathf.Clamp01(u - 0.001f), hi = Mathf.Clamp01(u + 0.001f);
                    return (BSplinePoint(hi) - BSplinePoint(lo)) / (hi - lo);
                default:
                    return tangent ? CatmullRomTangent(t0, p0, p1, t1, f) : CatmullRom(t0, p0, p1, t1, f);
            }
        }

        /// <summary>De Boor's algorithm over all control points; u runs 0..1 over the whole spline.</summary>
        private Vector3 BSplinePoint(float u)
        {
            var pts = new List<Vector3>();
            for (int i = 0; i < m_ControlPoints.Count; i++)
            {
                pts.Add(P(i));
            }
            int p = Mathf.Clamp(m_BSplineDegree, 1, pts.Count - 1);
            for (int i = 0; m_Closed && i < p; i++)
            {
                pts.Add(P(i));
            }
            bool clamped = m_IsBSplineClamped && !m_Closed;
            int n = pts.Count;
            var knots = new float[n + p + 1];
            for (int i = 0; i < knots.Length; i++)
            {
                knots[i] = clamped ? Mathf.Clamp(i - p, 0, n - p) : i;
            }
            float x = Mathf.Lerp(knots[p], knots[n], u);
            int span = p;
            while (span < n - 1 && x >= knots[span + 1])
            {
                span++;
            }
            var d = new Vector3[p + 1];
            for (int j = 0; j <= p; j++)
            {
                d[j] = pts[span - p + j];
            }
            for (int r = 1; r <= p; r++)
            {
                for (int j = p; j >= r; j--)
                {
                    float alpha = (x - knots[span - p + j]) / (knots[span + 1 + j - r] - knots[span - p + j]);
                    d[j] = Vector3.LerpUnclamped(d[j - 1], d[j], alpha);
                }
            }
            return d[p];
        }

        private Vector3 Up(int s, float f)
        {
            float x = f * Steps;
            int j = Math.Min((int)x, Steps - 1);
            return Vector3.Lerp(m_Ups[s][j], m_Ups[s][j + 1], x - j).normalized;
        }

        private float LocalDistance(int s, float f)
        {
            float x = f * Steps;
            int j = Math.Min((int)x, Steps - 1);
            return Mathf.Lerp(m_Dist[s][j], m_Dist[s][j + 1], x - j);
        }

        private float LocalF(int s, float distance)
        {
            float[] d = m_Dist[s];
            int j = 0;
            while (j < Steps - 1 && d[j + 1] < distance)
            {
                j++;
            }
            float span = d[j + 1] - d[j];
            return (j + (span > 0f ? Mathf.Clamp01((distance - d[j]) / span) : 0f)) / Steps;
        }

        // Segment and local f of a TF in 0..1.
        private int Locate(float tf, out float f)
        {
            float x = tf * m_Seg.Length;
            int s = Math.Min(Math.Max(Mathf.FloorToInt(x), 0), m_Seg.Length - 1);
            f = x - s;
            return s;
        }

        private int LocateDistance(float distance, out float local)
        {
            int s = 0;
            while (s < m_Seg.Length - 1 && m_Starts[s + 1] <= distance)
            {
                s++;
            }
            local = distance - m_Starts[s];
            return s;
        }

        private static float ClampValue(float value, CurvyClamping clamping, float max)
        {
            switch (clamping)
            {
                case CurvyClamping.Loop:
                    return Mathf.Repeat(value, max);
                case CurvyClamping.PingPong:
                    return Mathf.PingPong(value, max);
                default:
                    return Mathf.Clamp(value, 0f, max);
            }
        }

        private Vector3 At(float tf, bool fast, bool tangent)
        {
            Fresh();
            if (m_Seg.Length == 0)
            {
                return tangent || m_ControlPoints.Count == 0 ? Vector3.zero : P(0);
            }
            int s = Locate(Mathf.Clamp01(tf), out float f);
            if (!fast)
            {
                return tangent ? Curve(s, f, true).normalized : Curve(s, f, false);
            }
            float x = f * Steps;
            int j = Math.Min((int)x, Steps - 1);
            Vector3[] p = m_Points[s];
            return tangent ? (p[j + 1] - p[j]).normalized : Vector3.LerpUnclamped(p[j], p[j + 1], x - j);
        }

        private Vector3 Out(Vector3 local, Space space) => space == Space.World ? ToWorldPosition(local) : local;

        private Vector3 OutDirection(Vector3 local, Space space) => space == Space.World ? ToWorldDirection(local) : local;

        // ---- statics ----

        /// <summary>Cubic Bezier from P0 to P1; T0 is P0's outgoing handle and T1 P1's incoming one.</summary>
        public static Vector3 Bezier(Vector3 T0, Vector3 P0, Vector3 P1, Vector3 T1, float f)
        {
            float u = 1f - f;
            return u * u * u * P0 + 3f * u * u * f * T0 + 3f * u * f * f * T1 + f * f * f * P1;
        }

        public static Vector3 BezierTangent(Vector3 T0, Vector3 P0, Vector3 P1, Vector3 T1, float f)
        {
            float u = 1f - f;
            return 3f * u * u * (T0 - P0) + 6f * u * f * (T1 - T0) + 3f * f * f * (P1 - T1);
        }

        /// <summary>Catmull-Rom from P0 to P1; T0 is the point before P0 and T1 the point after P1.</summary>
        public static Vector3 CatmullRom(Vector3 T0, Vector3 P0, Vector3 P1, Vector3 T1, float f)
        {
            return 0.5f * (2f * P0 + (P1 - T0) * f + (2f * T0 - 5f * P0 + 4f * P1 - T1) * (f * f) + (3f * P0 - T0 - 3f * P1 + T1) * (f * f * f));
        }

        public static Vector3 CatmullRomTangent(Vector3 T0, Vector3 P0, Vector3 P1, Vector3 T1, float f)
        {
            return 0.5f * ((P1 - T0) + (2f * T0 - 5f * P0 + 4f * P1 - T1) * (2f * f) + (3f * P0 - T0 - 3f * P1 + T1) * (3f * f * f));
        }

        /// <summary>Kochanek-Bartels (tension, continuity, bias) at P0 and P1; all zero gives Catmull-Rom.</summary>
        public static Vector3 TCB(Vector3 T0, Vector3 P0, Vector3 P1, Vector3 T1, float f, float FT0, float FC0, float FB0, float FT1, float FC1, float FB1)
        {
            TCBTangents(T0, P0, P1, T1, FT0, FC0, FB0, FT1, FC1, FB1, out Vector3 d0, out Vector3 d1);
            float f2 = f * f, f3 = f2 * f;
            return (2f * f3 - 3f * f2 + 1f) * P0 + (f3 - 2f * f2 + f) * d0 + (3f * f2 - 2f * f3) * P1 + (f3 - f2) * d1;
        }

        public static Vector3 TCBTangent(Vector3 T0, Vector3 P0, Vector3 P1, Vector3 T1, float f, float FT0, float FC0, float FB0, float FT1, float FC1, float FB1)
        {
            TCBTangents(T0, P0, P1, T1, FT0, FC0, FB0, FT1, FC1, FB1, out Vector3 d0, out Vector3 d1);
            float f2 = f * f;
            return (6f * f2 - 6f * f) * P0 + (3f * f2 - 4f * f + 1f) * d0 + (6f * f - 6f * f2) * P1 + (3f * f2 - 2f * f) * d1;
        }

        private static void TCBTangents(Vector3 T0, Vector3 P0, Vector3 P1, Vector3 T1, float FT0, float FC0, float FB0, float FT1, float FC1, float FB1, out Vector3 d0, out Vector3 d1)
        {
            d0 = (1f - FT0) * (1f + FB0) * (1f + FC0) * 0.5f * (P0 - T0) + (1f - FT0) * (1f - FB0) * (1f - FC0) * 0.5f * (P1 - P0);
            d1 = (1f - FT1) * (1f + FB1) * (1f - FC1) * 0.5f * (P1 - P0) + (1f - FT1) * (1f - FB1) * (1f + FC1) * 0.5f * (T1 - P1);
        }

        /// <summary>Cache points of segmentCount segments: each gets cacheDensity percent of maxPointsPerUnit steps, one at least.</summary>
        public static int CalculateCacheSize(int segmentCount, float cacheDensity, float maxPointsPerUnit)
        {
            return segmentCount * Math.Max(1, Mathf.RoundToInt(maxPointsPerUnit * cacheDensity / 100f)) + 1;
        }

        /// <summary>Cache points per unit of length, for a cache of cacheSize points along length.</summary>
        public static float CalculateSamplingPointsPerUnit(int cacheSize, float length) => length > 0f ? (cacheSize - 1) / length : 0f;

        /// <summary>Where a follow-up leads: the point after or before it on its spline, or itself.</summary>
        public static CurvySplineSegment GetFollowUpHeadingControlPoint(CurvySplineSegment controlPoint, ConnectionHeadingEnum heading)
        {
            CurvySpline spline = controlPoint.Spline;
            if (heading == ConnectionHeadingEnum.Auto)
            {
                heading = spline.GetPreviousControlPoint(controlPoint) == null ? ConnectionHeadingEnum.Plus
                    : spline.GetNextControlPoint(controlPoint) == null ? ConnectionHeadingEnum.Minus : ConnectionHeadingEnum.Sharp;
            }
            return heading == ConnectionHeadingEnum.Plus ? spline.GetNextControlPoint(controlPoint)
                : heading == ConnectionHeadingEnum.Minus ? spline.GetPreviousControlPoint(controlPoint) : controlPoint;
        }

        // ---- interpolation ----

        public Vector3 Interpolate(float tf, Space space = Space.Self) => Out(At(tf, false, false), space);

        public Vector3 InterpolateFast(float tf, Space space = Space.Self) => Out(At(tf, true, false), space);

        public Vector3 InterpolateByDistance(float distance, Space space = Space.Self) => Interpolate(DistanceToTF(distance), space);

        public Vector3 InterpolateByDistanceFast(float distance, Space space = Space.Self) => InterpolateFast(DistanceToTF(distance), space);

        public Vector3 GetTangent(float tf, Space space = Space.Self) => OutDirection(At(tf, false, true), space);

        public Vector3 GetTangentFast(float tf, Space space = Space.Self) => OutDirection(At(tf, true, true), space);

        public Vector3 GetTangentByDistance(float distance, Space space = Space.Self) => GetTangent(DistanceToTF(distance), space);

        public Vector3 GetTangentByDistanceFast(float distance, Space space = Space.Self) => GetTangentFast(DistanceToTF(distance), space);

        public void InterpolateAndGetTangent(float tf, out Vector3 position, out Vector3 tangent, Space space = Space.Self)
        {
            position = Interpolate(tf, space);
            tangent = GetTangent(tf, space);
        }

        public void InterpolateAndGetTangentFast(float tf, out Vector3 position, out Vector3 tangent, Space space = Space.Self)
        {
            position = InterpolateFast(tf, space);
            tangent = GetTangentFast(tf, space);
        }

        public Vector3 GetOrientationUpFast(float tf, Space space = Space.Self)
        {
            Fresh();
            if (m_Seg.Length == 0)
            {
                return OutDirection(Vector3.up, space);
            }
            int s = Locate(Mathf.Clamp01(tf), out float f);
            return OutDirection(Up(s, f), space);
        }

        public Quaternion GetOrientationFast(float tf, bool inversed = false, Space space = Space.Self)
        {
            Vector3 forward = GetTangentFast(tf, space);
            return Quaternion.LookRotation(inversed ? -forward : forward, GetOrientationUpFast(tf, space));
        }

        // ---- TF, distance and segments ----

        public float TFToDistance(float tf, CurvyClamping clamping = CurvyClamping.Clamp)
        {
            Fresh();
            if (m_Seg.Length == 0)
            {
                return 0f;
            }
            int s = Locate(ClampValue(tf, clamping, 1f), out float f);
            return m_Starts[s] + LocalDistance(s, f);
        }

        public CurvySplineSegment TFToSegment(float tf, CurvyClamping clamping = CurvyClamping.Clamp) => TFToSegment(tf, out _, out _, out _, clamping);

        public CurvySplineSegment TFToSegment(float tf, out float segmentDistance, CurvyClamping clamping = CurvyClamping.Clamp) => TFToSegment(tf, out segmentDistance, out _, out _, clamping);

        /// <summary>The segment at tf and the distance into it; overshoot is tf past 1, overcast tf below 0.</summary>
        public CurvySplineSegment TFToSegment(float tf, out float segmentDistance, out bool overshoot, out bool overcast, CurvyClamping clamping = CurvyClamping.Clamp)
        {
            Fresh();
            overshoot = tf > 1f;
            overcast = tf < 0f;
            segmentDistance = 0f;
            if (m_Seg.Length == 0)
            {
                return null;
            }
            int s = Locate(ClampValue(tf, clamping, 1f), out float f);
            segmentDistance = LocalDistance(s, f);
            return m_ControlPoints[m_Seg[s]];
        }

        /// <summary>TF of a point lying distance into the segment that seg starts.</summary>
        public float SegmentToTF(CurvySplineSegment seg, float distance = 0f)
        {
            Fresh();
            int s = Array.IndexOf(m_Seg, m_ControlPoints.IndexOf(seg));
            if (s < 0)
            {
                return seg == LastVisibleControlPoint ? 1f : 0f;
            }
            return (s + LocalF(s, distance)) / m_Seg.Length;
        }

        public float DistanceToTF(float distance, CurvyClamping clamping = CurvyClamping.Clamp)
        {
            Fresh();
            if (m_Seg.Length == 0)
            {
                return 0f;
            }
            int s = LocateDistance(ClampValue(distance, clamping, Length), out float local);
            return (s + LocalF(s, local)) / m_Seg.Length;
        }

        public CurvySplineSegment DistanceToSegment(float distance, CurvyClamping clamping = CurvyClamping.Clamp) => DistanceToSegment(distance, out _, out _, out _, clamping);

        public CurvySplineSegment DistanceToSegment(float distance, out float offset, CurvyClamping clamping = CurvyClamping.Clamp) => DistanceToSegment(distance, out offset, out _, out _, clamping);

        /// <summary>The segment at distance and the distance into it; left is a distance below 0, right one past the length.</summary>
        public CurvySplineSegment DistanceToSegment(float distance, out float offset, out bool left, out bool right, CurvyClamping clamping = CurvyClamping.Clamp)
        {
            Fresh();
            left = distance < 0f;
            right = distance > Length;
            offset = 0f;
            if (m_Seg.Length == 0)
            {
                return null;
            }
            int s = LocateDistance(ClampValue(distance, clamping, Length), out offset);
            return m_ControlPoints[m_Seg[s]];
        }

        public float ClampDistance(float distance, CurvyClamping clamping) => ClampDistance(distance, clamping, 0f, Length);

        public float ClampDistance(float distance, CurvyClamping clamping, float distStart, float distEnd)
        {
            return distStart + ClampValue(distance - distStart, clamping, distEnd - distStart);
        }

        public float ClampDistance(float distance, ref int startCP, CurvyClamping clamping) => ClampDistance(distance, ref startCP, clamping, 0f, Length);

        /// <summary>Clamps a distance counted from control point startCP; startCP becomes the point starting the segment reached.</summary>
        public float ClampDistance(float distance, ref int startCP, CurvyClamping clamping, float distStart, float distEnd)
        {
            float d = ClampDistance(CpDistance(startCP) + distance, clamping, distStart, distEnd);
            if (m_Seg.Length > 0)
            {
                startCP = m_Seg[LocateDistance(d, out _)];
            }
            return d;
        }

        private float CpDistance(int i)
        {
            Fresh();
            int s = Array.IndexOf(m_Seg, i);
            return s >= 0 ? m_Starts[s] : i > 0 ? Length : 0f;
        }

        // ---- caches ----

        public SubArray<Vector3> GetPositionsCache(Space space)
        {
            Fresh();
            return new SubArray<Vector3>(Array.ConvertAll(m_PosCache, p => Out(p, space)));
        }

        public SubArray<Vector3> GetTangentsCache(Space space)
        {
            Fresh();
            return new SubArray<Vector3>(Array.ConvertAll(m_TanCache, t => OutDirection(t, space)));
        }

        /// <summary>The up vectors at the cached points.</summary>
        public SubArray<Vector3> GetNormalsCache(Space space)
        {
            Fresh();
            return new SubArray<Vector3>(Array.ConvertAll(m_UpCache, n => OutDirection(n, space)));
        }

        /// <summary>Cached points with TF from..to; export adds the exact points at from and to.</summary>
        public Vector3[] GetApproximation(float from, float to, bool export = false, Space inSpace = Space.Self)
        {
            Fresh();
            var points = new List<Vector3>();
            for (int c = 0; c < m_PosCache.Length; c++)
            {
                if (m_TFCache[c] >= from && m_TFCache[c] <= to)
                {
                    points.Add(Out(m_PosCache[c], inSpace));
                }
            }
            if (export)
            {
                points.Insert(0, Interpolate(from, inSpace));
                points.Add(Interpolate(to, inSpace));
            }
            return points.ToArray();
        }

        // ---- nearest point ----

        public float GetNearestPointTF(Vector3 point, Space space = Space.Self) => GetNearestPointTF(point, out _, out _, out _, 0, -1, space);

        public float GetNearestPointTF(Vector3 point, out Vector3 pointOut, Space space = Space.Self) => GetNearestPointTF(point, out pointOut, out _, out _, 0, -1, space);

        public float GetNearestPointTF(Vector3 point, int startSegmentIndex, int stopSegmentIndex = -1, Space space = Space.Self)
        {
            return GetNearestPointTF(point, out _, out _, out _, startSegmentIndex, stopSegmentIndex, space);
        }

        public float GetNearestPointTF(Vector3 point, out Vector3 pointOut, int startSegmentIndex, int stopSegmentIndex = -1, Space space = Space.Self)
        {
            return GetNearestPointTF(point, out pointOut, out _, out _, startSegmentIndex, stopSegmentIndex, space);
        }

        /// <summary>TF of the curve's point nearest to point, among segments start..stop (-1: to the last); -1 without segments.</summary>
        public float GetNearestPointTF(Vector3 point, out Vector3 pointOut, out CurvySplineSegment segment, out float segmentLerp,
            int startSegmentIndex = 0, int stopSegmentIndex = -1, Space space = Space.Self)
        {
            Fresh();
            Vector3 p = space == Space.World ? ToLocalPosition(point) : point;
            pointOut = point;
            segment = null;
            segmentLerp = 0f;
            int stop = stopSegmentIndex < 0 ? m_Seg.Length - 1 : Math.Min(stopSegmentIndex, m_Seg.Length - 1);
            int bestS = -1, bestJ = 0;
            float best = float.MaxValue;
            for (int s = Math.Max(startSegmentIndex, 0); s <= stop; s++)
            {
                for (int j = 0; j <= Steps; j++)
                {
                    float d = (m_Points[s][j] - p).sqrMagnitude;
                    if (d < best)
                    {
                        best = d;
                        bestS = s;
                        bestJ = j;
                    }
                }
            }
            if (bestS < 0)
            {
                return -1f;
            }
            // Narrow down between the samples either side of the nearest one.
            float lo = Math.Max(bestJ - 1, 0) / (float)Steps, hi = Math.Min(bestJ + 1, Steps) / (float)Steps;
            for (int k = 0; k < 40; k++)
            {
                float m1 = lo + (hi - lo) / 3f, m2 = hi - (hi - lo) / 3f;
                if ((Curve(bestS, m1, false) - p).sqrMagnitude <= (Curve(bestS, m2, false) - p).sqrMagnitude)
                {
                    hi = m2;
                }
                else
                {
                    lo = m1;
                }
            }
            segmentLerp = (lo + hi) * 0.5f;
            segment = m_ControlPoints[m_Seg[bestS]];
            pointOut = Out(Curve(bestS, segmentLerp, false), space);
            return (bestS + segmentLerp) / m_Seg.Length;
        }

        public Vector3 GetNearestPoint(Vector3 point, Space space)
        {
            GetNearestPointTF(point, out Vector3 pointOut, space);
            return pointOut;
        }

        // ---- space ----

        public Vector3 ToWorldPosition(Vector3 localPosition) => transform.TransformPoint(localPosition);

        public Vector3 ToWorldDirection(Vector3 localDirection) => transform.TransformDirection(localDirection);

        public Vector3 ToLocalPosition(Vector3 worldPosition) => transform.InverseTransformPoint(worldPosition);

        public Vector3 ToLocalDirection(Vector3 worldDirection) => transform.InverseTransformDirection(worldDirection);

        // ---- control points ----

        public CurvySplineSegment Add() => InsertAt(m_ControlPoints.Count, Beside(m_ControlPoints.Count - 1, true));

        public CurvySplineSegment[] Add(int count)
        {
            var added = new CurvySplineSegment[count];
            for (int i = 0; i < count; i++)
            {
                added[i] = Add();
            }
            return added;
        }

        public CurvySplineSegment[] Add(params Vector3[] positions) => Add(positions, Space.Self);

        public CurvySplineSegment Add(Vector3 position, Space space) => InsertAt(m_ControlPoints.Count, space == Space.World ? ToLocalPosition(position) : position);

        public CurvySplineSegment[] Add(Vector3[] positions, Space space) => Array.ConvertAll(positions, p => Add(p, space));

        public CurvySplineSegment InsertBefore(CurvySplineSegment before, bool mirror = false) => Insert(before, false, null, mirror, Space.Self);

        public CurvySplineSegment InsertBefore(CurvySplineSegment before, Vector3 position, bool mirror = false, Space space = Space.Self) => Insert(before, false, position, mirror, space);

        public CurvySplineSegment InsertAfter(CurvySplineSegment after, bool mirror = false) => Insert(after, true, null, mirror, Space.Self);

        public CurvySplineSegment InsertAfter(CurvySplineSegment after, Vector3 position, bool mirror = false, Space space = Space.Self) => Insert(after, true, position, mirror, space);

        /// <summary>Without a position the new point goes half way along the segment, or on past an open end. mirror also
        /// inserts a twin at the same place beside the point's follow-up, the two following up each other.</summary>
        private CurvySplineSegment Insert(CurvySplineSegment cp, bool after, Vector3? position, bool mirror, Space space)
        {
            int i = cp == null ? (after ? m_ControlPoints.Count - 1 : 0) : m_ControlPoints.IndexOf(cp);
            Vector3 local = position == null ? Beside(i, after) : space == Space.World ? ToLocalPosition(position.Value) : position.Value;
            CurvySplineSegment added = InsertAt(after ? i + 1 : Math.Max(i, 0), local);
            if (mirror && cp != null && cp.FollowUp != null)
            {
                CurvySplineSegment other = cp.FollowUp;
                added.FollowUp = other.Spline.Insert(other, after, ToWorldPosition(added.transform.localPosition), false, Space.World);
                added.FollowUp.FollowUp = added;
            }
            return added;
        }

        private Vector3 Beside(int i, bool after)
        {
            if (i < 0 || m_ControlPoints.Count == 0)
            {
                return Vector3.zero;
            }
            Fresh();
            int j = after ? NextIndex(i) : PrevIndex(i);
            if (j < 0)
            {
                int k = after ? PrevIndex(i) : NextIndex(i);
                return k < 0 ? P(i) : 2f * P(i) - P(k);
            }
            int s = Array.IndexOf(m_Seg, after ? i : j);
            return s < 0 ? (P(i) + P(j)) * 0.5f : Curve(s, 0.5f, false);
        }

        private CurvySplineSegment InsertAt(int index, Vector3 localPosition)
        {
            OnBeforeControlPointAdd.Invoke(new CurvySplineEventArgs());
            CurvySplineSegment cp = new GameObject("CP").AddComponent<CurvySplineSegment>();
            cp.transform.SetParent(transform, false);
            if (m_RestrictTo2D)
            {
                localPosition = Flatten(localPosition, m_Restricted2DPlane, 0f);
            }
            cp.transform.localPosition = localPosition;
            m_ControlPoints.Insert(index, cp);
            Adopt();
            OnAfterControlPointAdd.Invoke(new CurvySplineEventArgs());
            Changed();
            return cp;
        }

        private static Vector3 Flatten(Vector3 v, CurvyPlane plane, float value)
        {
            switch (plane)
            {
                case CurvyPlane.XZ:
                    return new Vector3(v.x, value, v.z);
                case CurvyPlane.YZ:
                    return new Vector3(value, v.y, v.z);
                default:
                    return new Vector3(v.x, v.y, value);
            }
        }

        // Parents, orders and links the control points as the list holds them; world positions stay.
        private void Adopt()
        {
            for (int i = 0; i < m_ControlPoints.Count; i++)
            {
                m_ControlPoints[i].Spline = this;
                m_ControlPoints[i].transform.SetParent(transform, true);
                m_ControlPoints[i].transform.SetSiblingIndex(i);
            }
        }

        private void Changed()
        {
            m_Dirty = true;
            OnAfterControlPointChanges.Invoke(new CurvySplineEventArgs());
        }

        /// <summary>removeMirror also deletes the point's follow-up; removeInvalidHandles clears follow-ups left pointing at it.</summary>
        public void Delete(CurvySplineSegment seg, bool removeMirror = false, bool removeInvalidHandles = true)
        {
            OnBeforeControlPointDelete.Invoke(new CurvySplineEventArgs());
            m_ControlPoints.Remove(seg);
            Detach(seg, true);
            if (removeInvalidHandles)
            {
                foreach (CurvySplineSegment other in FindObjectsOfType<CurvySplineSegment>())
                {
                    if (other.FollowUp == seg)
                    {
                        other.FollowUp = null;
                    }
                }
            }
            if (removeMirror && seg.FollowUp != null && seg.FollowUp.Spline != null)
            {
                seg.FollowUp.Spline.Delete(seg.FollowUp, false, removeInvalidHandles);
            }
            Changed();
        }

        private static void Detach(CurvySplineSegment cp, bool destroy)
        {
            cp.Spline = null;
            cp.transform.SetParent(null, true);
            if (destroy)
            {
                Destroy(cp.gameObject);
            }
        }

        /// <summary>Removes every control point; deleteSplineSegments destroys their objects, else they are left loose.</summary>
        public void Clear(bool deleteSplineSegments = true)
        {
            foreach (CurvySplineSegment cp in m_ControlPoints.ToArray())
            {
                OnBeforeControlPointDelete.Invoke(new CurvySplineEventArgs());
                Detach(cp, deleteSplineSegments);
            }
            m_ControlPoints.Clear();
            Changed();
        }

        public void SetControlPointCount(int count)
        {
            while (m_ControlPoints.Count < count)
            {
                Add();
            }
            while (m_ControlPoints.Count > Math.Max(count, 0))
            {
                Delete(m_ControlPoints[m_ControlPoints.Count - 1]);
            }
        }

        public void ApplyControlPointsNames()
        {
            for (int i = 0; i < m_ControlPoints.Count; i++)
            {
                m_ControlPoints[i].name = "CP" + i.ToString("D4", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Takes the control points from the child objects, in their order.</summary>
        public void SyncSplineFromHierarchy()
        {
            m_ControlPoints.Clear();
            foreach (Transform child in transform)
            {
                CurvySplineSegment cp = child.GetComponent<CurvySplineSegment>();
                if (cp != null)
                {
                    m_ControlPoints.Add(cp);
                }
            }
            Adopt();
            Changed();
        }

        // ---- shape ----

        public bool IsPlanar(out bool bX, out bool bY, out bool bZ)
        {
            bX = bY = bZ = true;
            for (int i = 1; i < m_ControlPoints.Count; i++)
            {
                Vector3 d = P(i) - P(0);
                bX &= Math.Abs(d.x) < 1e-4f;
                bY &= Math.Abs(d.y) < 1e-4f;
                bZ &= Math.Abs(d.z) < 1e-4f;
            }
            return bX || bY || bZ;
        }

        public bool IsPlanar(CurvyPlane plane)
        {
            IsPlanar(out bool bX, out bool bY, out bool bZ);
            return plane == CurvyPlane.XY ? bZ : plane == CurvyPlane.XZ ? bY : bX;
        }

        /// <summary>Moves every control point onto the plane through the first one.</summary>
        public void MakePlanar(CurvyPlane plane)
        {
            Vector3 first = m_ControlPoints.Count > 0 ? P(0) : Vector3.zero;
            float value = plane == CurvyPlane.XY ? first.z : plane == CurvyPlane.XZ ? first.y : first.x;
            foreach (CurvySplineSegment cp in m_ControlPoints)
            {
                cp.transform.localPosition = Flatten(cp.transform.localPosition, plane, value);
            }
            Changed();
        }

        /// <summary>Inserts a point half way along every segment from from up to to.</summary>
        public void Subdivide(CurvySplineSegment from = null, CurvySplineSegment to = null)
        {
            Fresh();
            int first = from == null ? 0 : Math.Max(Array.IndexOf(m_Seg, m_ControlPoints.IndexOf(from)), 0);
            int end = to == null ? m_Seg.Length : Array.IndexOf(m_Seg, m_ControlPoints.IndexOf(to));
            end = end < 0 ? m_Seg.Length : end;
            var mids = new List<Vector3>();
            for (int s = first; s < end; s++)
            {
                mids.Add(Curve(s, 0.5f, false));
            }
            for (int s = end - 1; s >= first; s--)
            {
                InsertAt(m_Seg[s] + 1, mids[s - first]);
            }
        }

        /// <summary>Deletes every second point between from and to.</summary>
        public void Simplify(CurvySplineSegment from = null, CurvySplineSegment to = null)
        {
            Range(from, to, out int a, out int b);
            var doomed = new List<CurvySplineSegment>();
            for (int i = a + 1; i < b; i += 2)
            {
                doomed.Add(m_ControlPoints[i]);
            }
            doomed.ForEach(cp => Delete(cp));
        }

        /// <summary>Spaces the points between from and to evenly along the curve.</summary>
        public void Equalize(CurvySplineSegment from = null, CurvySplineSegment to = null)
        {
            Range(from, to, out int a, out int b);
            float d0 = CpDistance(a), d1 = CpDistance(b);
            var targets = new Vector3[Math.Max(b - a - 1, 0)];
            for (int i = a + 1; i < b; i++)
            {
                targets[i - a - 1] = InterpolateByDistance(d0 + (d1 - d0) * (i - a) / (b - a));
            }
            for (int i = a + 1; i < b; i++)
            {
                m_ControlPoints[i].transform.localPosition = targets[i - a - 1];
            }
            Changed();
        }

        private void Range(CurvySplineSegment from, CurvySplineSegment to, out int a, out int b)
        {
            a = m_ControlPoints.IndexOf(from ?? FirstVisibleControlPoint);
            b = m_ControlPoints.IndexOf(to ?? LastVisibleControlPoint);
        }

        /// <summary>Takes the spline object's rotation and scale into the control points, which keep their places.</summary>
        public void Normalize()
        {
            Vector3[] world = m_ControlPoints.ConvertAll(cp => cp.transform.position).ToArray();
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;
            for (int i = 0; i < world.Length; i++)
            {
                m_ControlPoints[i].transform.position = world[i];
            }
            Changed();
        }

        /// <summary>Puts the pivot at a place in the points' box (-1..1 on each axis, 0 the centre) and returns it in world
        /// space; adjustPosition moves the object there so the points keep their world places.</summary>
        public Vector3 SetPivot(float newX = 0f, float newY = 0f, float newZ = 0f, bool adjustPosition = true)
        {
            Vector3 min = m_ControlPoints.Count > 0 ? P(0) : Vector3.zero, max = min;
            for (int i = 1; i < m_ControlPoints.Count; i++)
            {
                min = Vector3.Min(min, P(i));
                max = Vector3.Max(max, P(i));
            }
            Vector3 pivot = (min + max) * 0.5f + Vector3.Scale((max - min) * 0.5f, new Vector3(newX, newY, newZ));
            Vector3 world = ToWorldPosition(pivot);
            foreach (CurvySplineSegment cp in m_ControlPoints)
            {
                cp.transform.localPosition -= pivot;
            }
            if (adjustPosition)
            {
                transform.position = world;
            }
            Changed();
            return world;
        }

        public void Flip()
        {
            m_ControlPoints.Reverse();
            Adopt();
            Changed();
        }

        /// <summary>Moves control points CpIdxFrom..CpIdxTo to source's spline, after source.</summary>
        public void MoveControlPoints(int CpIdxFrom, int CpIdxTo, CurvySplineSegment source)
        {
            CurvySpline target = source.Spline;
            List<CurvySplineSegment> moving = m_ControlPoints.GetRange(CpIdxFrom, CpIdxTo - CpIdxFrom + 1);
            m_ControlPoints.RemoveRange(CpIdxFrom, moving.Count);
            target.m_ControlPoints.InsertRange(target.m_ControlPoints.IndexOf(source) + 1, moving);
            target.Adopt();
            target.Changed();
            Changed();
        }

        /// <summary>Moves all points after tp on tp's spline and removes this spline.</summary>
        public void JoinWith(CurvySplineSegment tp)
        {
            MoveControlPoints(0, m_ControlPoints.Count - 1, tp);
            Destroy(gameObject);
        }

        /// <summary>A new spline with the points from AtSegment on; this one keeps those before and ends where it starts.</summary>
        public CurvySpline Split(CurvySplineSegment AtSegment)
        {
            CurvySpline other = Create(this);
            other.transform.SetParent(transform.parent, false);
            other.transform.localPosition = transform.localPosition;
            other.transform.localRotation = transform.localRotation;
            other.transform.localScale = transform.localScale;
            int i = m_ControlPoints.IndexOf(AtSegment);
            Vector3 shared = P(i);
            other.m_ControlPoints.AddRange(m_ControlPoints.GetRange(i, m_ControlPoints.Count - i));
            m_ControlPoints.RemoveRange(i, m_ControlPoints.Count - i);
            other.Adopt();
            other.Changed();
            InsertAt(m_ControlPoints.Count, shared);
            return other;
        }

        public void SetFirstControlPoint(CurvySplineSegment cp)
        {
            int i = m_ControlPoints.IndexOf(cp);
            List<CurvySplineSegment> head = m_ControlPoints.GetRange(0, i);
            m_ControlPoints.RemoveRange(0, i);
            m_ControlPoints.AddRange(head);
            Adopt();
            Changed();
        }

        // ---- navigation ----

        public short GetControlPointIndex(CurvySplineSegment cp) => (short)m_ControlPoints.IndexOf(cp);

        public short GetSegmentIndex(CurvySplineSegment segment)
        {
            Fresh();
            return (short)Array.IndexOf(m_Seg, m_ControlPoints.IndexOf(segment));
        }

        public short GetNextControlPointIndex(CurvySplineSegment cp) => (short)NextIndex(m_ControlPoints.IndexOf(cp));

        public short GetPreviousControlPointIndex(CurvySplineSegment cp) => (short)PrevIndex(m_ControlPoints.IndexOf(cp));

        public CurvySplineSegment GetNextControlPoint(CurvySplineSegment cp) => Cp(GetNextControlPointIndex(cp));

        public CurvySplineSegment GetPreviousControlPoint(CurvySplineSegment cp) => Cp(GetPreviousControlPointIndex(cp));

        public CurvySplineSegment GetNextControlPointUsingFollowUp(CurvySplineSegment cp)
        {
            return GetNextControlPoint(cp) ?? (cp.FollowUp == null ? null : GetFollowUpHeadingControlPoint(cp.FollowUp, cp.FollowUpHeading));
        }

        public CurvySplineSegment GetPreviousControlPointUsingFollowUp(CurvySplineSegment cp)
        {
            return GetPreviousControlPoint(cp) ?? (cp.FollowUp == null ? null : GetFollowUpHeadingControlPoint(cp.FollowUp, cp.FollowUpHeading));
        }

        public CurvySplineSegment GetNextSegment(CurvySplineSegment cp)
        {
            CurvySplineSegment next = GetNextControlPoint(cp);
            return next != null && IsControlPointASegment(next) ? next : null;
        }

        public CurvySplineSegment GetPreviousSegment(CurvySplineSegment cp)
        {
            CurvySplineSegment previous = GetPreviousControlPoint(cp);
            return previous != null && IsControlPointASegment(previous) ? previous : null;
        }

        public bool IsControlPointASegment(CurvySplineSegment cp) => StartsSegment(m_ControlPoints.IndexOf(cp));

        public bool IsControlPointVisible(CurvySplineSegment cp) => Visible(m_ControlPoints.IndexOf(cp));

        /// <summary>Only the visible ends of an open spline can lead on to another spline.</summary>
        public bool CanControlPointHaveFollowUp(CurvySplineSegment cp) => !m_Closed && (cp == FirstVisibleControlPoint || cp == LastVisibleControlPoint);

        public bool IsControlPointAnOrientationAnchor(CurvySplineSegment cp)
        {
            return cp.OrientationAnchor || cp == FirstVisibleControlPoint || (!m_Closed && cp == LastVisibleControlPoint);
        }

        // ---- other ----

        /// <summary>Sets a public field or property from "Name=value".</summary>
        public void SetFromString(string fieldAndValue)
        {
            string[] parts = fieldAndValue.Split(new[] { '=' }, 2);
            string name = parts[0].Trim(), text = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            PropertyInfo property = GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
            FieldInfo field = property == null ? GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public) : null;
            Type type = property?.PropertyType ?? field?.FieldType ?? throw new MissingMemberException(nameof(CurvySpline), name);
            object value = type.IsEnum ? Enum.Parse(type, text, true) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (property != null)
            {
                property.SetValue(this, value);
            }
            else
            {
                field.SetValue(this, value);
            }
        }

        /// <summary>Orders splines by name.</summary>
        public int CompareTo(object obj) => string.CompareOrdinal(name, (obj as CurvySpline)?.name);
    }
}
