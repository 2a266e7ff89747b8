// Stand-in for the engine's RenderTexture and Graphics.Blit: a render texture holds pixels that Blit copies.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Depth = 1,
        ARGBHalf = 2,
        Shadowmap = 3,
        RGB565 = 4,
        ARGB4444 = 5,
        ARGB1555 = 6,
        Default = 7,
        ARGBFloat = 11,
        RGFloat = 12,
        RGHalf = 13,
        RFloat = 14,
        RHalf = 15,
        R8 = 16,
        RGB111110Float = 22,
        DefaultHDR = 9
    }

    public class RenderTexture : Texture
    {
        private static readonly List<RenderTexture> s_pool = new List<RenderTexture>();

        /// <summary>The texture's contents, as Blit and the cameras leave them.</summary>
        internal Texture2D Pixels;

        public RenderTexture(int width, int height, int depth)
            : this(width, height, depth, RenderTextureFormat.Default)
        {
        }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.format = format;
            Pixels = new Texture2D(width, height, TextureFormat.RGBA32, false);
        }

        public static RenderTexture active { get; set; }

        public int depth { get; set; }

        public RenderTextureFormat format { get; set; }

        public bool useMipMap { get; set; }

        /// <summary>A released texture of the same size and format is handed out again.</summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            RenderTexture found = s_pool.Find(t => t.width == width && t.height == height && t.depth == depthBuffer && t.format == format);
            if (found != null)
            {
                s_pool.Remove(found);
                return found;
            }
            return new RenderTexture(width, height, depthBuffer, format);
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp != null && !s_pool.Contains(temp))
            {
                s_pool.Add(temp);
            }
        }
    }

    public static class Graphics
    {
        /// <summary>Copies the source's pixels into the destination (nearest pixel when the sizes differ).</summary>
        public static void Blit(Texture source, RenderTexture dest)
        {
            // A null dest does nothing here, whereas Unity's Blit draws to the screen;
            // RenderTexture.active is also left as it was, whereas Unity's Blit makes dest the
            // active render target.
            Texture2D from = source is RenderTexture rt ? rt.Pixels : source as Texture2D;
            if (from == null || dest == null)
            {
                return;
            }
            Texture2D to = dest.Pixels;
            for (int y = 0; y < to.height; y++)
            {
                for (int x = 0; x < to.width; x++)
                {
                    int sx = x * from.width / to.width, sy = y * from.height / to.height;
                    to.RawPixels[y * to.width + x] = from.RawPixels[sy * from.width + sx];
                }
            }
        }
    }
}
