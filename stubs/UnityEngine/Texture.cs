// Stand-in for the engine's Texture and Texture2D: a texture holds its pixels (row 0 at the bottom), PNG in and out.
using System;
using System.IO;
using BigGustave;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGB565 = 7,
        R16 = 9,
        DXT1 = 10,
        DXT5 = 12,
        RGBA4444 = 13,
        BGRA32 = 14,
        RHalf = 15,
        RGHalf = 16,
        RGBAHalf = 17,
        RFloat = 18,
        RGFloat = 19,
        RGBAFloat = 20,
        R8 = 63,
        RG16 = 62,
        ETC2_RGBA8 = 47,
        ASTC_4x4 = 48
    }

    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2
    }

    public enum TextureWrapMode
    {
        Repeat = 0,
        Clamp = 1,
        Mirror = 2,
        MirrorOnce = 3
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }

        public virtual int height { get; set; }

        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;

        public TextureWrapMode wrapMode { get; set; } = TextureWrapMode.Repeat;

        /// <summary>Counts the uploads (Apply) of this texture.</summary>
        public uint updateCount { get; protected set; }
    }

    public sealed class Texture2D : Texture
    {
        /// <summary>
        /// Pixels are kept as full float colors whatever the format, unlike Unity, which stores
        /// them in the texture format, so there an RGBA32 texture rounds each channel to steps of
        /// 1/255 and an RGB24 one reads alpha back as 1.
        /// </summary>
        private Color[] m_Pixels;
        private bool m_Readable = true;

        public Texture2D(int width, int height)
            : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
            : this(width, height, textureFormat, mipChain, false)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear)
        {
            Resize(width, height);
            format = textureFormat;
        }

        public TextureFormat format { get; private set; }

        public bool isReadable => m_Readable;

        private void Resize(int w, int h)
        {
            width = w;
            height = h;
            m_Pixels = new Color[w * h];
        }

        private void CheckReadable()
        {
            if (!m_Readable)
            {
                throw new InvalidOperationException($"Texture '{name}' is not readable, the texture memory can not be accessed from scripts.");
            }
        }

        private int Wrap(int v, int size) => wrapMode == TextureWrapMode.Repeat ? ((v % size) + size) % size : Mathf.Clamp(v, 0, size - 1);

        public void SetPixel(int x, int y, Color color)
        {
            CheckReadable();
            if (x >= 0 && y >= 0 && x < width && y < height)
            {
                m_Pixels[y * width + x] = color;
            }
        }

        public Color GetPixel(int x, int y)
        {
            CheckReadable();
            return m_Pixels[Wrap(y, height) * width + Wrap(x, width)];
        }

        public void SetPixels(Color[] colors) => SetPixels(0, 0, width, height, colors);

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            CheckReadable();
            if (colors == null || colors.Length < blockWidth * blockHeight)
            {
                throw new ArgumentException("Array size must be at least width*height");
            }
            for (int row = 0; row < blockHeight; row++)
            {
                Array.Copy(colors, row * blockWidth, m_Pixels, (y + row) * width + x, blockWidth);
            }
        }

        public Color[] GetPixels() => GetPixels(0, 0, width, height);

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            CheckReadable();
            var block = new Color[blockWidth * blockHeight];
            for (int row = 0; row < blockHeight; row++)
            {
                Array.Copy(m_Pixels, (y + row) * width + x, block, row * blockWidth, blockWidth);
            }
            return block;
        }

        public void Apply() => Apply(true, false);

        public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
        {
            CheckReadable();
            updateCount++;
            if (makeNoLongerReadable)
            {
                m_Readable = false;
            }
        }

        /// <summary>Copies pixels from the active render texture into this texture.</summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
            Texture2D from = RenderTexture.active?.Pixels;
            // With no active render texture the call leaves this texture unchanged, unlike Unity,
            // which then reads from the screen.
            if (from == null)
            {
                return;
            }
            for (int y = 0; y < (int)source.height; y++)
            {
                for (int x = 0; x < (int)source.width; x++)
                {
                    int sx = (int)source.x + x, sy = (int)source.y + y;
                    if (sx < from.width && sy < from.height)
                    {
                        SetPixel(destX + x, destY + y, from.m_Pixels[sy * from.width + sx]);
                    }
                }
            }
        }

        internal Color[] RawPixels => m_Pixels;

        public byte[] EncodeToPNG()
        {
            CheckReadable();
            var builder = PngBuilder.Create(width, height, true);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color32 c = m_Pixels[y * width + x];
                    builder.SetPixel(new Pixel(c.r, c.g, c.b, c.a, false), x, height - 1 - y);
                }
            }
            using var stream = new MemoryStream();
            builder.Save(stream);
            return stream.ToArray();
        }

        /// <summary>Replaces size and pixels from PNG data.</summary>
        public bool LoadImage(byte[] data) => LoadImage(data, false);

        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            Png png;
            try
            {
                png = Png.Open(data);
            }
            catch (Exception)
            {
                // Data that is not PNG, including JPG, which Unity's LoadImage also reads, gives
                // false here with size and pixels untouched, whereas Unity on failure also swaps
                // in a small question-mark image.
                return false;
            }
            Resize(png.Width, png.Height);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Pixel p = png.GetPixel(x, height - 1 - y);
                    m_Pixels[y * width + x] = new Color32(p.R, p.G, p.B, p.A);
                }
            }
            Apply(true, markNonReadable);
            return true;
        }

        internal static Object ReadFile(string file, Type type)
        {
            var texture = new Texture2D(2, 2);
            if (!texture.LoadImage(File.ReadAllBytes(file)))
            {
                return null;
            }
            if (type == typeof(Sprite))
            {
                return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            }
            return texture;
        }
    }
}
