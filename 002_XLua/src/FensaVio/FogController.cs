/*
 * Keeps a fog mask texture for a width×height grid whose cells are addressed by the flat index
 * row*width+column. Callers queue cell states in _pixelBuffer (true means fog value 1, false means
 * 0) through SetFogBuffer or InitFog. They then write those states at once with RefreshFog, or
 * fade them over time with PlayFogAnim, which calls a Lua callback when it finishes. InitData must
 * run first: it sets the grid size and the fade timing, and gives the renderer its own material
 * copy, to which InitFog binds the texture.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace FensaVio
{
    [LuaCallCSharp]
    public class FogController : MonoBehaviour
    {
        private int _width;
        private int _height;
        private float _delayTime;

        private int _frame;

        private Material _originMaterial;
        private Material _fogmaterial;

        private WaitForSeconds _waitYield;

        private int _totalFrame;

        private Coroutine _coroutine;

        private Texture2D fogTexture;

        /// <summary>
        /// Pending cell states keyed by flat index. A later write to the same index replaces the
        /// earlier one, and the buffer is emptied after a refresh (unless clearBuffer is false) and
        /// after a fade.
        /// </summary>
        private Dictionary<int, bool> _pixelBuffer = new Dictionary<int, bool>();
        /// <summary>
        /// Sampled from 0 to 1 across the fade's steps to set each changing cell's value.
        /// </summary>
        public AnimationCurve disappearCurve;

        void Start()
        {
            _originMaterial = GetComponent<MeshRenderer>().sharedMaterial;
        }


        public void InitData(int width, int height, int tFrame, int tDelayTime)
        {
            _width = width;
            _height = height;
            _frame = tFrame;
            _delayTime = tDelayTime;

            // Number of fade steps. Example: tFrame 30 and tDelayTime 2 give 60 steps of 2/60 s
            // each, so the fade spans about 2 s.
            _totalFrame = Mathf.FloorToInt(_frame * _delayTime);

            _waitYield = new WaitForSeconds(_delayTime / _totalFrame);

            _originMaterial = GetComponent<MeshRenderer>().sharedMaterial;
            Material lastFogMaterial = _fogmaterial;
            // The copy lets this renderer's mask change without altering the original material;
            // the previous copy is destroyed only after the new one is assigned.
            _fogmaterial = new Material(_originMaterial);
            GetComponent<MeshRenderer>().sharedMaterial = _fogmaterial;
            if (lastFogMaterial != null)
                Destroy(lastFogMaterial);
        }

        /// <summary>
        /// 渲染弹痕(小于0.5则擦出迷雾,大于0.5则生成迷雾)
        /// </summary>
        /// <param name="fogPixels">小于0.5则擦出迷雾,大于0.5则生成迷雾</param>
        public void SetFogBuffer(int[] fogPixels, bool state)
        {
            for (int i = 0; i < fogPixels.Length; i++)
            {
                if (_pixelBuffer.ContainsKey(fogPixels[i]))
                {
                    _pixelBuffer[fogPixels[i]] = state;
                }
                else
                {
                    _pixelBuffer.Add(fogPixels[i], state);
                }
            }
        }

        /// <param name="fogPixels">小于0.5则擦出迷雾,大于0.5则生成迷雾</param>
        public void InitFog(int[] fogPixels, bool clearBuffer = true)
        {
            // The given cells are queued as fog, then every grid cell not already queued is queued
            // as clear, so the whole texture gets written.
            SetFogBuffer(fogPixels, true);
            for (int j = 0, c; j < _height; j++)
            {
                for (int i = 0; i < _width; i++)
                {
                    c = _width * j + i;
                    if (!_pixelBuffer.ContainsKey(c))
                    {
                        _pixelBuffer.Add(c, false);
                    }
                }
            }

            if (fogTexture != null)
                Destroy(fogTexture);
            // Recreated on each InitFog so its size follows the latest InitData; the buffer value
            // goes into the red channel, the only one RHalf stores.
            fogTexture = new Texture2D(_width, _height, TextureFormat.RHalf, true)
            {
                wrapMode = TextureWrapMode.Clamp
            };

            RefreshFog(clearBuffer);

            _fogmaterial.SetTexture("_MaskTex", fogTexture);
        }

        public void RefreshFog(bool clearBuffer = true)
        {
            foreach (KeyValuePair<int, bool> pair in _pixelBuffer)
            {
                // Splits the flat index back into column and row. Example: width 8 and key 19 give
                // column 3, row 2.
                int i = pair.Key % _width;
                int j = (pair.Key - i) / _width;
                fogTexture.SetPixel(i, j, new Color(pair.Value ? 1f : 0f, 1f, 1f, 1f));
            }


            // Apply uploads the SetPixel changes; without it the material would keep showing the
            // old mask.
            fogTexture.Apply();
            if (clearBuffer)
                _pixelBuffer.Clear();
        }

        public void WriteTexture(string path)
        {
            System.IO.File.WriteAllBytes(path, fogTexture.EncodeToPNG());
        }

        public void PlayFogAnim(LuaFunction call)
        {
            // A coroutine cannot start on an inactive object, so in that case the buffered cells
            // are written at once and the callback runs right away.
            if (gameObject.activeInHierarchy)
            {
                // Restarting stops the previous fade, whose callback then never runs.
                if (_coroutine != null)
                    StopCoroutine(_coroutine);
                _coroutine = StartCoroutine(EnablePlayFogAnim(call));
            }
            else
            {
                RefreshFog();
                fogTexture.Apply();
                call?.Call();
            }
        }

        IEnumerator EnablePlayFogAnim(LuaFunction lua_call)
        {
            var blur = 1f;
            // Runs _totalFrame + 1 steps. The last step writes the end value (0 clear, 1 fog)
            // whatever value the curve ends at.
            for (float i = 0; i <= _totalFrame; i++)
            {
                // Example: with 60 steps, step 30 samples the curve at 0.5. The wait comes before
                // the pixels are written, so the first change shows one wait interval after the
                // call.
                blur = disappearCurve.Evaluate(i / _totalFrame);
                yield return _waitYield;
                int c, r;
                // Only buffered pixels change: clear ones fade out along the curve, fog ones fade in
                // along its mirror; all others keep their value.
                foreach (KeyValuePair<int, bool> pair in _pixelBuffer)
                {
                    c = pair.Key % _width;
                    r = (pair.Key - c) / _width;
                    float fade = i >= _totalFrame ? 0f : blur;
                    fogTexture.SetPixel(c, r, new Color(pair.Value ? 1f - fade : fade, 1f, 1f, 1f));
                }

                fogTexture.Apply();
            }

            _pixelBuffer.Clear();
            if (lua_call != null)
            {
                lua_call.Call();
            }
        }
    }
}
