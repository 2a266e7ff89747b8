/*
 * Moves the camera's local position with a Perlin-noise shake, or zooms an orthographic camera out
 * or in and back as a stretch, each effect run by its own coroutine. The coroutines only write
 * offset fields. While the shared isAnimating flag is set, LateUpdate adds those offsets to the
 * position saved at start. Shake and Stretch both refuse to start while that flag is set, so a new
 * effect waits until the running one ends or is stopped. A coroutine's natural end and the full
 * Stop clear the flag and put the camera back at the saved position, while StopShake and
 * StopStretch clear the flag but leave the position where it is.
 */
using UnityEngine;

namespace FensaVio
{
    /// <summary>
    /// 在镜头发生抖动拉伸特效
    /// </summary>
    public class CameraControl : MonoBehaviour
    {
        /// <summary>
        /// Local position captured when an effect starts; LateUpdate adds offsets to it, and the
        /// ends of both coroutines and Stop restore it.
        /// </summary>
        private Vector3 _originalPos;

        private Vector3 _shakeOffset; // 抖动偏移
        private Vector3 _stretchOffset; // 拉伸偏移
        private Coroutine _shakeCoroutine;
        private Coroutine _stretchCoroutine;

        // 新增字段用于存储原始正交相机的尺寸
        private float _originalOrthographicSize;

        private Camera _camera; // 缓存相机组件
        /// <summary>
        /// One flag for both effects: set when either starts, cleared by whichever coroutine or
        /// Stop method runs first.
        /// </summary>
        private bool isAnimating = false;

        private void Awake()
        {
            _camera = GetComponent<Camera>();
        }

        /// <summary>
        /// Runs after every Update, so the composed position replaces any movement other scripts
        /// made to this transform earlier in the frame.
        /// </summary>
        void LateUpdate()
        {
            // 如果没有任何动画在进行，直接返回
            if (!isAnimating)
            {
                return;
            }

            // 应用最终位置
            transform.localPosition = _originalPos + _shakeOffset + _stretchOffset;
        }

        public void Shake(float magnitude, float speed, float duration)
        {
            // A request made while any effect is running is dropped without any signal to the
            // caller.
            if (isAnimating)
            {
                return;
            }

            isAnimating = true; // 开始播放动画
            // 如果正在震动，先停止
            if (_shakeCoroutine != null)
            {
                StopCoroutine(_shakeCoroutine);
            }

            // 保存原始位置
            _originalPos = transform.localPosition;

            // StartCoroutine runs the coroutine up to its first yield at once, so an offset is
            // already set for this frame's LateUpdate.
            _shakeCoroutine = StartCoroutine(ShakeCoroutine(magnitude, speed, duration));
        }

        /// <summary>
        /// 启动拉伸效果
        /// </summary>
        /// <param name="scaleMultiplier">拉伸倍数，大于1放大，小于1缩小</param>
        /// <param name="duration">拉伸持续时间</param>
        /// <param name="worldAnchor">世界坐标锚点，拉伸时相机视口会以此为中心</param>
        public void Stretch(float scaleMultiplier, float duration, Vector3 worldAnchor, float holdTime = 0.0f)
        {
            // Same shared guard as Shake, so a stretch cannot begin during a shake and a shake
            // cannot begin during a stretch.
            if (isAnimating)
            {
                return;
            }

            isAnimating = true; // 开始播放动画
            // 如果正在拉伸，先停止
            if (_stretchCoroutine != null)
            {
                StopCoroutine(_stretchCoroutine);
            }

            // 保存原始位置
            _originalPos = transform.localPosition;
            // 记录原始正交视窗大小
            _originalOrthographicSize = _camera.orthographicSize;
            // The size is recorded before the coroutine starts because StretchCoroutine scales its
            // target from it and both stop paths restore it.
            _stretchCoroutine =
                StartCoroutine(StretchCoroutine(scaleMultiplier, duration, worldAnchor, holdTime));
        }

        /// <summary>
        /// 同时停止震动和拉伸效果
        /// </summary>
        public void Stop()
        {
            if (!isAnimating)
            {
                return;
            }

            isAnimating = false;
            // 完全停止所有协程
            StopAllCoroutines();

            // 重置偏移
            _shakeOffset = Vector3.zero;
            _stretchOffset = Vector3.zero;

            // 重置相机正交视窗大小
            if (_stretchCoroutine != null && _camera != null && _camera.orthographic)
            {
                // Reached only while a stretch handle is still held, so stopping during a shake
                // alone leaves orthographicSize untouched.
                _camera.orthographicSize = _originalOrthographicSize;
            }

            // 清空协程引用
            _shakeCoroutine = null;
            // The handles are cleared only after the size check above, because that check reads
            // _stretchCoroutine.
            _stretchCoroutine = null;

            // 恢复原始位置
            transform.localPosition = _originalPos;
        }

        /// <summary>
        /// 只停止震动效果
        /// </summary>
        public void StopShake()
        {
            if (!isAnimating)
            {
                return;
            }

            // Clearing the shared flag halts LateUpdate's position writes and lets a new effect
            // start, whatever effect is still running.
            isAnimating = false;
            if (_shakeCoroutine != null)
            {
                StopCoroutine(_shakeCoroutine);
                _shakeCoroutine = null;
            }

            _shakeOffset = Vector3.zero;
            // 不重置位置到原始，因为可能还在执行拉伸
        }

        /// <summary>
        /// 只停止拉伸效果
        /// </summary>
        public void StopStretch()
        {
            if (!isAnimating)
            {
                return;
            }

            isAnimating = false;
            if (_stretchCoroutine != null)
            {
                StopCoroutine(_stretchCoroutine);
                _stretchCoroutine = null;
            }

            _stretchOffset = Vector3.zero;

            // 重置相机正交视窗大小
            if (_camera != null && _camera.orthographic)
            {
                _camera.orthographicSize = _originalOrthographicSize;
            }
            // 不重置位置到原始，因为可能还在执行震动
        }

        // 震动协程
        private System.Collections.IEnumerator ShakeCoroutine(float magnitude, float speed, float duration)
        {
            float elapsed = 0f;
            float seed = Random.Range(0f, 100f); // 随机种子让每次震动不同

            // Time is summed from scaled frame deltas after each step; a duration of zero or less
            // skips straight to the reset.
            while (elapsed < duration)
            {
                // 计算Perlin噪声偏移
                float x = (Mathf.PerlinNoise(seed, Time.time * speed) * 2 - 1) * magnitude;
                // PerlinNoise gives roughly 0..1, so *2-1 maps it to about -1..1 and each axis
                // moves up to about ±magnitude. For example, noise 0.75 with magnitude 0.2 gives
                // (1.5-1)*0.2 = 0.1. The seed and seed+1 pick separate noise rows for x and y, and
                // Time.time*speed sets how fast they vary.
                float y = (Mathf.PerlinNoise(seed + 1, Time.time * speed) * 2 - 1) * magnitude;

                _shakeOffset = new Vector3(x, y, 0);

                // 更新计时器
                elapsed += Time.deltaTime;
                yield return null;
            }

            // 动画结束，重置偏移
            _shakeOffset = Vector3.zero;
            // The position is restored directly here because LateUpdate stops writing once the
            // flag is false.
            _shakeCoroutine = null;
            isAnimating = false;
            transform.localPosition = _originalPos;
        }

        // 拉伸协程(调整相机的正交格大小改变视野)
        private System.Collections.IEnumerator StretchCoroutine(float scaleMultiplier, float duration,
            Vector3 worldAnchor, float holdTime)
        {
            // Without an orthographic camera the stretch does nothing, but the flag is cleared so
            // another effect can start.
            if (_camera == null || !_camera.orthographic)
            {
                isAnimating = false;
                yield break;
            }

            float elapsed = 0f;
            float startSize = _camera.orthographicSize;
            // Example: an original size of 5 with scaleMultiplier 1.2 targets 6, a wider view,
            // while 0.8 targets 4.
            float targetSize = _originalOrthographicSize * scaleMultiplier;

            // 获取世界锚点到相机的向量 (转换为屏幕坐标)
            Vector3 anchorScreenPos = _camera.WorldToScreenPoint(worldAnchor);
            // The anchor's viewport position is taken once, before any size change, and then
            // reused on every frame of both halves.
            Vector3 viewportAnchor = _camera.ScreenToViewportPoint(anchorScreenPos);

            // 第一阶段：逐渐改变相机视野
            while (elapsed < duration / 2)
            {
                // Each half of the stretch gets duration/2, with t running from 0 to just under 1.
                // For example, a duration of 1 gives 0.5 s to change size and 0.5 s to return,
                // plus any holdTime between.
                float t = elapsed / (duration / 2);

                // 逐渐调整视野大小
                _camera.orthographicSize = Mathf.Lerp(startSize, targetSize, t);

                // 计算锚点相对于相机中心的偏移
                // 根据新的视野大小调整视口位置
                Vector3 adjustedViewportPos = _camera.ViewportToWorldPoint(new Vector3(viewportAnchor.x,
                    viewportAnchor.y, viewportAnchor.z));

                // 计算偏移量
                _stretchOffset = worldAnchor - adjustedViewportPos + _stretchOffset;

                // 更新计时器
                elapsed += Time.deltaTime;
                yield return null;
            }

            // 确保最终大小准确
            _camera.orthographicSize = targetSize;

            // 保持指定时间
            if (holdTime > 0f)
            {
                // The wait runs in scaled time, with the size held at the target.
                yield return new WaitForSeconds(holdTime);
            }

            // 第二阶段：恢复到原始视野
            elapsed = 0f;
            while (elapsed < duration / 2)
            {
                float t = elapsed / (duration / 2);

                // 逐渐恢复视野大小
                _camera.orthographicSize = Mathf.Lerp(targetSize, _originalOrthographicSize, t);

                // 计算锚点相对于相机中心的偏移
                // 根据新的视野大小调整视口位置
                Vector3 adjustedViewportPos = _camera.ViewportToWorldPoint(new Vector3(viewportAnchor.x,
                    viewportAnchor.y, viewportAnchor.z));

                // 计算偏移量
                _stretchOffset = worldAnchor - adjustedViewportPos + _stretchOffset;

                // 更新计时器
                elapsed += Time.deltaTime;
                yield return null;
            }

            // 确保最终大小准确
            _camera.orthographicSize = _originalOrthographicSize;

            // 重置偏移
            _stretchOffset = Vector3.zero;
            // Same ending as the shake: the handle and flag are released and the base position is
            // restored directly.
            _stretchCoroutine = null;
            isAnimating = false;
            transform.localPosition = _originalPos;
        }
    }
}
