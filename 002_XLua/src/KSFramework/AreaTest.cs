/*
 * At Start, turns a 1000 × 1000 byte file into a sprite. Each byte is painted as one of 88 random
 * colors with alpha 0.2, so the colors change on every run. The byte at y * 1000 + x becomes pixel
 * (x, y). The file needs at least 1,000,000 bytes, each below 88, or the lookup throws.
 */
using System;
using UnityEngine;
using System.IO;
using CodeCore;
using XLua;

namespace KSFramework
{
    [LuaCallCSharp]
    public class AreaTest:MonoBehaviour
    {
        Color[] tempColor = new Color[88];

        void Start()
        {
            for (int i = 0; i < tempColor.Length; i++)
            {
                float r = UnityEngine.Random.value;
                float g = UnityEngine.Random.value;
                float b = UnityEngine.Random.value;
                tempColor[i] = new Color(r, g, b, 0.2f);
            }
            byte[] bytes = ResMgr.LoadTextBytes("DynamicRes/OutCity/Area/maptile1.bytes");
            Texture2D texture2D = new Texture2D(1000, 1000, TextureFormat.ARGB32, false);
            texture2D.filterMode = FilterMode.Point;
            for (int y = 0; y < 1000; y++)
            {
                for (int x = 0; x < 1000; x++)
                {
                    texture2D.SetPixel(x, y, tempColor[bytes[y * 1000 + x]]);
                }
            }
            texture2D.Apply();
            // Logs the corner and row-boundary bytes: 999 is (999, 0), 1000 is (0, 1), 999000 is
            // (0, 999), and 999999 is (999, 999).
            Debug.Log(bytes[0].ToString() + " " + bytes[999].ToString() + " " + bytes[1000].ToString() + " " + bytes[999000].ToString() + " " + bytes[999999].ToString());
            // With the pivot at the center and 100 pixels per unit, the sprite is 10 × 10 units.
            Sprite sprite = Sprite.Create(texture2D, new Rect(0, 0, texture2D.width, texture2D.height), new Vector2(0.5f, 0.5f), 100f);
            this.GetComponent<SpriteRenderer>().sprite = sprite;

        }
    }
}
