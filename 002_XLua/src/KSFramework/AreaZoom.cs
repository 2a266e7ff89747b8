/*
 * Tints territory sprites and renders a CPU copy of the same territory look for the mini map. On a
 * scene instance, SetColorId packs per-area type values into a 96-float array and pushes it, with
 * the shared palette and season flag, into the area and border materials. The static side loads
 * the map tile bytes (one area id per map pixel) and the cell pattern texture once.
 * BuildMiniMapOccupyTexture then maps each texture pixel back to a map pixel, turns its area's
 * type value into a palette colour and a pattern alpha, and draws outlines where colours meet. It
 * writes the result into one shared Texture2D.
 */
using System;
using UnityEngine;
using XLua;

namespace KSFramework
{
    [LuaCallCSharp]
    public class AreaZoom : MonoBehaviour
    {
        // Side length of the area map tile data
        private const int MapSize = 1000;

        private float[] typeList = new float[96];
        public GameObject border;
        public GameObject area;

        public bool seasonTerrain = false;
        private Material borderMat;
        private Material areaMat;

        // Mini map shares the same logic with area.mat (maptile + Color_ type id + outline), only run on the CPU
        private static byte[] s_mapTile;
        private static Color[] s_cell;
        private static int s_cellW;
        private static int s_cellH;
        private static Texture2D s_tex;
        private static Color[] s_pixels;
        private static byte[] s_colorIds;
        private static byte[] s_outlineMask;

        private const float MiniMapPatternScale = 3f;
        /// <summary>
        /// Samples per axis inside each texture pixel, so the pattern alpha averages 3 x 3 = 9
        /// points.
        /// </summary>
        private const int MiniMapSSAA = 3;
        /// <summary>
        /// Multiplier on the averaged pattern alpha before clamping, e.g. 0.4 becomes 0.72 and 0.6
        /// saturates at 1.
        /// </summary>
        private const float StripeBoost = 1.8f;
        private const int MiniMapOutlineWidth = 1;
        private const float MiniMapOutlineAlpha = 1f;

        /// <summary>
        /// Index 0 doubles as the fallback for out-of-range colour indices; s_colorIds stores index
        /// + 1 so that 0 can mean no territory.
        /// </summary>
        private static readonly Color[] Palette = new Color[]
        {
            new Color(0.58f, 0.65f, 0.69f, 1f),                 // N / NULL (Color_1 灰)
            new Color(0.16078432f, 0.39607844f, 1f, 1f),        // Color_2 (蓝)
            new Color(0.68235296f, 0.9490196f, 0.23137255f, 1f), // Color_3 (浅绿)
            new Color(1f, 0.8901961f, 0f, 1f),                  // Color_4 (亮黄)
            new Color(1f, 0.54901963f, 0.09019608f, 1f),        // Color_5 (橙)
            new Color(0.8862745f, 0.2f, 0.18431373f, 1f),       // Color_6 (红)
            new Color(0.46666667f, 0.15686275f, 0.8039216f, 1f), // Color_7 (紫)
            new Color(0.9411765f, 0.20784314f, 0.5568628f, 1f), // Color_8 (粉)
            new Color(0.13725491f, 0.8039216f, 0.5411765f, 1f), // Color_9 (绿)
        };

        /// <summary>
        /// Uses SpriteRenderer.material, which gives each renderer its own material instance, so
        /// the palette and flag set here do not reach other sprites sharing the asset.
        /// </summary>
        private void Awake()
        {
            SetPalette(area);
            SetPalette(border);
            ApplySeasonTerrain();
        }

        /// Set the Color_ palette on the material (CPU tinting must use the exact same color as GPU territory)
        private static void SetPalette(GameObject go)
        {
            if (go == null)
                return;
            var sr = go.GetComponent<SpriteRenderer>();
            if (sr != null)
                sr.material.SetColorArray("_ColorType", Palette);
        }

        private void ApplySeasonTerrain()
        {
            float value = seasonTerrain ? 1f : 0f;
            SetSeasonTerrainFlag(area, value);
            SetSeasonTerrainFlag(border, value);
        }

        private static void SetSeasonTerrainFlag(GameObject go, float flag)
        {
            if (go == null)
                return;
            var sr = go.GetComponent<SpriteRenderer>();
            if (sr != null)
                sr.material.SetFloat("_SeasonTerrain", flag);
        }

        /// <summary>
        /// Refreshes the palette and season flag on every call before uploading the packed list;
        /// the final EnsureCellTex prefers this instance's _CellTex, so the mini map samples the
        /// same pattern.
        /// </summary>
        public void SetColorId(float[] list)
        {
            float[] full = PackTypeList(list);
            SetPalette(area);
            SetPalette(border);
            ApplySeasonTerrain();
            SetTypeList(area, full);
            SetTypeList(border, full);
            EnsureCellTex(this);
        }

        /// <summary>
        /// Always returns exactly 96 floats: 10 inputs fill indices 0 to 9 and leave the rest 0,
        /// 120 inputs keep only the first 96, and null or empty gives all zeros.
        /// </summary>
        private static float[] PackTypeList(float[] list)
        {
            float[] full = new float[96];
            if (list == null || list.Length == 0)
                return full;
            int n = list.Length < 96 ? list.Length : 96;
            Array.Copy(list, full, n);
            return full;
        }

        private static void SetTypeList(GameObject go, float[] list)
        {
            if (go == null)
                return;
            var sr = go.GetComponent<SpriteRenderer>();
            if (sr != null)
                sr.material.SetFloatArray("TypeList", list);
        }

        // ---------- Mini map CPU rendering shared with area.mat ----------
        /// Whether the cell texture has been sampled
        public static bool HasMiniMapCellTex()
        {
            return s_cell != null;
        }

        /// Try to sample the cell texture; returns true once it is available
        public static bool TryEnsureMiniMapCellTex()
        {
            EnsureCellTex(null);
            return s_cell != null;
        }

        /// Build the territory overlay texture following area.mat's logic: maptile sampling -> type id -> color -> cell pattern alpha.
        /// zeroX/Y, xNode and yNode are the texture positions of the map origin and axes; alpha defaults to 0.92.
        public static Texture2D BuildMiniMapOccupyTexture(float[] typeList, int texW, int texH,
            float zeroX, float zeroY, float xNodeX, float xNodeY,
            float yNodeX, float yNodeY, float mapW, float mapH, float alpha)
        {
            // Rejects sizes that are not positive and returns null when the map tile bytes cannot
            // be loaded; a missing cell texture still renders, but cells other than type 1 come
            // out clear.
            if (texW <= 0 || texH <= 0 || mapW <= 0 || mapH <= 0)
                return null;
            EnsureMapTile();
            EnsureCellTex(null);
            if (s_mapTile == null)
                return null;

            // Texture pixel offsets per map pixel along the map axes
            float a1 = (xNodeX - zeroX) / mapW;
            float a2 = (xNodeY - zeroY) / mapH;
            float b1 = (yNodeX - zeroX) / mapW;
            float b2 = (yNodeY - zeroY) / mapH;
            // det is the determinant of the axis matrix; near zero means the two map axes are
            // parallel on the texture and cannot be inverted, so null is returned.
            float det = a1 * b2 - a2 * b1;
            if (Mathf.Abs(det) < 1e-8f)
                return null;

            if (alpha <= 0f)
                alpha = 0.92f;
            EnsureTex(texW, texH);
            for (int y = 0; y < texH; y++)
            {
                for (int x = 0; x < texW; x++)
                {
                    // SetPixels arrays start at the bottom row, so loop row y is written to row
                    // texH - 1 - y, meaning y counts down from the top of the texture.
                    int idx = (texH - 1 - y) * texW + x;
                    float mapPx = x + 0.5f;
                    float mapPy = y + 0.5f;
                    float screenU = mapPx - zeroX;
                    float screenV = mapPy - zeroY;
                    // Texture pixel -> map pixel
                    float mapU = (b2 * screenU - b1 * screenV) / det;
                    float mapV = (a1 * screenV - a2 * screenU) / det;
                    if (mapU < 0f || mapV < 0f || mapU >= mapW || mapV >= mapH)
                    {
                        s_colorIds[idx] = 0;
                        s_pixels[idx] = Color.clear;
                        continue;
                    }

                    // Clamps to index 999, so a map larger than MapSize reads the last row or
                    // column; the byte is the area id used to index typeList.
                    int bg = s_mapTile[Mathf.Min((int)mapV, MapSize - 1) * MapSize + Mathf.Min((int)mapU, MapSize - 1)];
                    // Area ids beyond typeList, e.g. 120 with the 96-entry list, read as type 0
                    // and stay clear.
                    float type = typeList != null && bg >= 0 && bg < typeList.Length ? typeList[bg] : 0f;
                    if (type <= 0f)
                    {
                        s_colorIds[idx] = 0;
                        s_pixels[idx] = Color.clear;
                        continue;
                    }

                    // The thousands digit selects the colour and the last two digits the cell
                    // pattern: 2005 gives colorIndex round(2.005) = 2 and cell 5, while 1001 gives
                    // colour 1 with cell 1, a solid fill.
                    int colorIndex = (int)(Mathf.Round((type % 10000f) / 1000f) % 100f);
                    if (colorIndex < 0 || colorIndex >= Palette.Length)
                        colorIndex = 0;
                    s_colorIds[idx] = (byte)(colorIndex + 1);
                    float cell = type % 100f;
                    float cellAlpha = SampleCellAlphaSSAA(x, y, zeroX, zeroY, a1, a2, b1, b2, det, mapW, mapH, cell);
                    // The colour id is already recorded, so a pixel whose pattern is nearly
                    // transparent can still become an outline pixel.
                    if (cellAlpha <= 0.03f)
                    {
                        s_pixels[idx] = Color.clear;
                        continue;
                    }

                    cellAlpha = Mathf.Clamp01(cellAlpha * StripeBoost);
                    Color c = Palette[colorIndex];
                    c.a = alpha * cellAlpha;
                    s_pixels[idx] = c;
                }
            }

            // Runs only after every pixel has its colour id, because the outline test reads
            // neighbours on all sides.
            DrawAllianceOutline(texW, texH);

            // Each call overwrites and returns the same shared texture object, so an earlier
            // result changes with every call and is destroyed when the size changes.
            s_tex.SetPixels(s_pixels);
            s_tex.Apply(false, false);
            return s_tex;
        }

        /// <summary>
        /// A coloured pixel is marked when it lies on the texture edge or any of its four
        /// neighbours has a different colour id, including 0; outlines therefore separate colours,
        /// not separate areas that share a colour.
        /// </summary>
        private static void DrawAllianceOutline(int texW, int texH)
        {
            if (s_colorIds == null || s_outlineMask == null)
                return;

            int count = texW * texH;

            // Mark colored pixels whose 4-neighbors leave the region or have another colorId
            for (int i = 0; i < count; i++)
            {
                byte cid = s_colorIds[i];
                s_outlineMask[i] = 0;
                if (cid == 0)
                    continue;

                int x = i % texW;
                int y = i / texW;
                if (x > 0 && s_colorIds[i - 1] == cid && x < texW - 1 && s_colorIds[i + 1] == cid &&
                    y > 0 && s_colorIds[i - texW] == cid && y < texH - 1 && s_colorIds[i + texW] == cid)
                    continue;

                s_outlineMask[i] = 1;
            }

            // Widen the outline inwards by one pixel per step
            for (int dist = 1; dist < MiniMapOutlineWidth; dist++)
            {
                byte baseMark = (byte)dist;
                byte mark = (byte)(dist + 1);
                for (int i = 0; i < count; i++)
                {
                    if (s_outlineMask[i] != 0 || s_colorIds[i] == 0)
                        continue;

                    byte cid = s_colorIds[i];
                    int x = i % texW;
                    int y = i / texW;
                    bool near = false;
                    for (int dy = -1; dy <= 1 && !near; dy++)
                    {
                        int yy = y + dy;
                        if (yy < 0 || yy >= texH)
                            continue;
                        for (int dx = -1; dx <= 1; dx++)
                        {
                            int xx = x + dx;
                            if (xx < 0 || xx >= texW)
                                continue;
                            int j = yy * texW + xx;
                            if (s_outlineMask[j] == baseMark && s_colorIds[j] == cid)
                            {
                                near = true;
                                break;
                            }
                        }
                    }
                    if (near)
                        s_outlineMask[i] = mark;
                }
            }

            // Paint outline pixels in their region color
            for (int i = 0; i < count; i++)
            {
                if (s_outlineMask[i] > 0)
                {
                    int cid = s_colorIds[i] - 1;
                    if (cid < 0 || cid >= Palette.Length)
                    {
                        cid = 0;
                    }
                    Color c = Palette[cid];
                    // Outline pixels replace pattern pixels at full opacity, ignoring the alpha
                    // argument.
                    c.a = MiniMapOutlineAlpha;
                    s_pixels[i] = c;
                }
            }
        }

        /// Average cell pattern alpha over a 3x3 supersampled texture pixel.
        private static float SampleCellAlphaSSAA(int px, int py,
            float zeroX, float zeroY, float a1, float a2, float b1, float b2, float det,
            float mapW, float mapH, float cellType)
        {
            // Cell type 1 is a solid fill and needs no texture; other types return 0 while the
            // cell texture is missing.
            if (Mathf.Abs(cellType - 1f) < 0.1f)
                return 1f;
            if (s_cell == null)
                return 0f;

            // cellType -> sub-tile of the 4x4 cell sheet
            float s = Mathf.Round(cellType - 2f);
            // Rows start at 1: cell 2 gives s = 0, row 1, column 0 (u0 0, v0 0.25); cell 5 gives
            // column 3; cell 6 moves to row 2 (v0 0.5).
            float rowGrid = Mathf.Floor(s / 4f) + 1f;
            float colGrid = s - Mathf.Floor(s / 4f) * 4f;

            float u0 = colGrid * 0.25f; // cellUV.x 起点
            float v0 = rowGrid * 0.25f;
            // The map width spans 3.33 units of cell UV and each sub-tile is 0.25 wide, so the
            // pattern repeats about 13.3 times across the map.
            float cellScale = 3.3333333f;
            float acc = 0f;
            int sampleCount = 0;
            for (int sy = 0; sy < MiniMapSSAA; sy++)
            {
                for (int sx = 0; sx < MiniMapSSAA; sx++)
                {
                    float fx = px + (sx + 0.5f) / MiniMapSSAA;
                    float fy = py + (sy + 0.5f) / MiniMapSSAA;
                    float screenU = fx - zeroX;
                    float screenV = fy - zeroY;
                    float mapPxSub = (b2 * screenU - b1 * screenV) / det;
                    float mapPySub = (a1 * screenV - a2 * screenU) / det;
                    // Sub-samples outside the map are skipped and left out of the average, so edge
                    // pixels average only their inside samples.
                    if (mapPxSub < 0f || mapPySub < 0f || mapPxSub >= mapW || mapPySub >= mapH)
                        continue;
                    float cu = Mathf.Repeat((mapPxSub / mapW) * cellScale, 0.25f);
                    float cv = Mathf.Repeat((mapPySub / mapH) * cellScale, 0.25f);
                    acc += SamplePointAlpha(u0 + cu, v0 + cv);
                    sampleCount++;
                }
            }
            if (sampleCount <= 0)
                return 0f;
            return acc / sampleCount;
        }

        /// Point-sample the cell texture alpha at a normalized UV.
        private static float SamplePointAlpha(float u, float v)
        {
            // Truncates UV to texel indices and clamps them, e.g. u 0.999 on a 256-wide texture
            // reads column 255.
            int cx = Mathf.Clamp((int)(u * s_cellW), 0, s_cellW - 1);
            int cy = Mathf.Clamp((int)(v * s_cellH), 0, s_cellH - 1);
            return s_cell[cy * s_cellW + cx].a;
        }

        /// <summary>
        /// On a size change the old texture is destroyed and every buffer reallocated; otherwise
        /// only the colour-id and outline buffers are resized if needed. Point filtering keeps
        /// colour edges and outlines hard when scaled.
        /// </summary>
        private static void EnsureTex(int texW, int texH)
        {
            if (s_tex == null || s_tex.width != texW || s_tex.height != texH)
            {
                if (s_tex != null)
                    UnityEngine.Object.Destroy(s_tex);
                s_tex = new Texture2D(texW, texH, TextureFormat.RGBA32, false);
                s_tex.wrapMode = TextureWrapMode.Clamp;
                s_pixels = new Color[texW * texH];
                s_colorIds = new byte[texW * texH];
                s_outlineMask = new byte[texW * texH];
            }
            else
            {
                int n = texW * texH;
                if (s_colorIds == null || s_colorIds.Length != n)
                    s_colorIds = new byte[n];
                if (s_outlineMask == null || s_outlineMask.Length != n)
                    s_outlineMask = new byte[n];
            }
            s_tex.filterMode = FilterMode.Point;
        }

        private static void EnsureMapTile()
        {
            // Loads only while null, so a failed load is tried again on the next build.
            if (s_mapTile == null)
                s_mapTile = CodeCore.ResMgr.LoadTextBytes("DynamicRes/OutCity/Area/maptile1.bytes");
        }

        /// <summary>
        /// Search order: this instance's area material, then its border material, then every
        /// AreaZoom in the scene including inactive ones, then the named texture, then a sprite
        /// under two capitalisations of that name. If all fail, nothing is cached.
        /// </summary>
        private static void EnsureCellTex(AreaZoom preferred)
        {
            if (s_cell != null)
                return;

            Texture srcTex = null;
            if (preferred != null)
                srcTex = GetCellTex(preferred.area) ?? GetCellTex(preferred.border);
            if (srcTex == null)
            {
                foreach (var zoom in FindObjectsOfType<AreaZoom>(true))
                {
                    srcTex = GetCellTex(zoom != null ? zoom.area : null) ?? GetCellTex(zoom != null ? zoom.border : null);
                    if (srcTex != null)
                        break;
                }
            }

            if (srcTex == null)
                srcTex = CodeCore.ResMgr.LoadTextureSync("outercity_texture_0201");

            if (srcTex == null)
            {
                var cellSprite = CodeCore.ResMgr.LoadSpriteSync("Outercity_texture_0201") ??
                                 CodeCore.ResMgr.LoadSpriteSync("outercity_texture_0201");
                if (cellSprite != null)
                    srcTex = cellSprite.texture;
            }

            if (srcTex == null)
            {
                Debug.LogWarning("[AreaZoom] MiniMap CellTex missing.");
                return;
            }
            CacheCellTex(srcTex);
        }

        private static Texture GetCellTex(GameObject go)
        {
            if (go == null)
                return null;
            var sr = go.GetComponent<SpriteRenderer>();
            if (sr == null)
                return null;
            // Reads sharedMaterial, so the lookup does not create a material instance.
            if (sr.sharedMaterial != null)
            {
                var t = sr.sharedMaterial.GetTexture("_CellTex");
                if (t != null)
                    return t;
            }
            return null;
        }

        private static void CacheCellTex(Texture src)
        {
            Texture2D readable = src as Texture2D;
            bool ownsReadable = false;
            // The CPU can read pixels only from a readable Texture2D; anything else is copied
            // through a render texture, and that copy is destroyed once its pixels are taken.
            if (readable == null || !readable.isReadable)
            {
                readable = CopyReadable(src);
                ownsReadable = true;
            }
            if (readable == null || readable.width <= 0 || readable.height <= 0)
                return;

            int w = readable.width;
            int h = readable.height;
            Color[] pixels = readable.GetPixels();
            bool hasAlpha = false;
            // Finding one pixel above 0.1 alpha is enough to accept the texture.
            for (int i = 0; i < pixels.Length; i++)
            {
                if (pixels[i].a > 0.1f)
                {
                    hasAlpha = true;
                    break;
                }
            }

            if (ownsReadable)
                UnityEngine.Object.Destroy(readable);

            if (!hasAlpha)
            {
                Debug.LogWarning("[AreaZoom] MiniMap CellTex blit empty, will retry later.");
                return;
            }
            s_cellW = w;
            s_cellH = h;
            s_cell = pixels;
        }

        private static Texture2D CopyReadable(Texture src)
        {
            // Saves the active render target and blits into a temporary one. It reads that target
            // back with ReadPixels, which reads from the active target, then restores the previous
            // target and releases the temporary.
            RenderTexture rt = RenderTexture.GetTemporary(src.width, src.height, 0, RenderTextureFormat.ARGB32);
            RenderTexture previous = RenderTexture.active;
            Graphics.Blit(src, rt);
            RenderTexture.active = rt;
            Texture2D copy = new Texture2D(src.width, src.height, TextureFormat.RGBA32, false);
            copy.ReadPixels(new Rect(0, 0, src.width, src.height), 0, 0);
            copy.Apply(false, false);
            RenderTexture.active = previous;
            RenderTexture.ReleaseTemporary(rt);
            return copy;
        }
    }
}
