/*
 * Wraps a VideoPlayer on the same object, creates render textures for it on request from Lua and
 * toggles playback.
 */
using UnityEngine;
using XLua;

namespace KSFramework
{
    public class VideoPlayerController : MonoBehaviour
    {
        public UnityEngine.Video.VideoPlayer videoPlayer
        {
            // Fetched on first access, so calls made before Start still find the component.
            get
            {
                if (_videoPlayer == null)
                {
                    _videoPlayer = GetComponent<UnityEngine.Video.VideoPlayer>();
                }

                return _videoPlayer;
            }
            set { _videoPlayer = value; }
        }

        private UnityEngine.Video.VideoPlayer _videoPlayer;

        public int textureWidth;
        public int textureHeight;

        void Start()
        {
            // Replaces any player assigned through the setter and any inspector size, so after
            // Start textures are 750 x 1334 unless the fields are changed again.
            videoPlayer = GetComponent<UnityEngine.Video.VideoPlayer>();

            textureWidth = 750;
            textureHeight = 1334;
        }

        [LuaCallCSharp]
        public RenderTexture CreateTexture(bool stencilSupport)
        {
            // Each call allocates a new RenderTexture, which the caller owns; stencilSupport only
            // switches between a 16-bit depth buffer and none.
            int depth = stencilSupport ? 16 : 0;
            RenderTexture renderTexture =
                new RenderTexture(textureWidth, textureHeight, depth, RenderTextureFormat.ARGB32);
            //Set RenderTexture default properties: no mipmaps for performance
            renderTexture.filterMode = FilterMode.Bilinear;
            renderTexture.useMipMap = false;
            renderTexture.wrapMode = TextureWrapMode.Clamp;
            return renderTexture;
        }

        #region USER_INTERFACE

        void OnPlayOrPauseVideo()
        {
            if (videoPlayer.isPlaying)
            {
                videoPlayer.Pause();
            }
            else
            {
                videoPlayer.Play();
            }
        }

        #endregion
    }
}
