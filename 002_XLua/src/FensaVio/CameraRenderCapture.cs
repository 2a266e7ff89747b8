/*
 * Sends the first camera found on this object or its children into a screen-sized floating-point
 * RenderTexture, exposed as a public field, and on destroy detaches and destroys that texture.
 */
using UnityEngine;

namespace FensaVio
{
    /// <summary>
    /// 获取MainCamera2的渲染内容
    /// </summary>
    public class CameraRenderCapture: MonoBehaviour
    {
        public Camera _camera;

        public RenderTexture _renderTexture;

        private void Awake()
        {
            _camera = GetComponentInChildren<Camera>();
            _renderTexture = new RenderTexture(Screen.width, Screen.height, 24, RenderTextureFormat.RGB111110Float);
            _camera.targetTexture = _renderTexture;
        }

        void OnDestroy()
        {
            if (_renderTexture)
            {
                // The camera is detached before the texture is destroyed, so it is never left
                // rendering into a destroyed target.
                _camera.targetTexture = null;
                Destroy(_renderTexture);
                _renderTexture = null;
            }
        }
    }
}
