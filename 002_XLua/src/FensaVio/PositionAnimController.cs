/*
 * Plays a position offset on this transform every frame: the asset's curve, sampled over its
 * duration, scales its offset vector, which is added to the local position captured at start.
 * Playback time advances by deltaTime times a speed multiplier and then either wraps when looping
 * or ends the run. Ending a run, stopping it, disabling the object, or loading a path that yields
 * no asset returns the transform to the captured start position.
 */
using CodeCore;
using UnityEngine;

namespace FensaVio
{
    public class PositionAnimController : MonoBehaviour
    {
        private float speed = 1.0f;
        private bool isRunning = false;
        private float runningDuration = 0.0f;
        private Vector3 beginPosition;
        public PositionAnimSO _positionAnimSo;
        private Transform _transform;

        string currentPath = "";

        void Awake()
        {
            _transform = transform;
        }

        [ContextMenu("StartAnim")]
        public void StartAnim()
        {
            if (_positionAnimSo == null) // 没有位置动画配置
            {
                return;
            }

            // Stopping first puts the transform back at the old start before the new start is
            // read, so an offset pose never becomes the new base.
            if (isRunning) // 已经在播放则停止重播
            {
                StopAnim();
            }

            isRunning = true;
            runningDuration = 0.0f;
            beginPosition = _transform.localPosition;
        }

        public void StopAnim()
        {
            if (!isRunning)
            {
                return;
            }

            isRunning = false;
            _transform.localPosition = beginPosition;
        }

        public void ResetSpeed(float speed)
        {
            this.speed = speed;
        }

        private void Update()
        {
            if (!isRunning)
            {
                return;
            }

            {
                runningDuration += Time.deltaTime * speed;
                // Example: with duration 2 and looping on, a time of 2.1 wraps to 0.1; with
                // looping off the run ends and snaps back instead of holding the last pose.
                if (runningDuration > _positionAnimSo.duration) // 超过持续时间
                {
                    if (_positionAnimSo.isLoop)
                    {
                        runningDuration -= _positionAnimSo.duration;
                    }
                    else // 不循环
                    {
                        runningDuration = _positionAnimSo.duration;
                        StopAnim();
                        return;
                    }
                }

                float now_scale = _positionAnimSo.animationCurve.Evaluate(runningDuration / _positionAnimSo.duration);
                _transform.localPosition = beginPosition + _positionAnimSo.offset * now_scale;
            }
        }

        public void ReloadPosSOPath(string path)
        {
            // Asking for the path already loaded keeps the current asset and skips the load.
            if (currentPath.Equals(path))
            {
                return;
            }

            _positionAnimSo = ResMgr.LoadScriptObj(path) as PositionAnimSO;
            currentPath = path;
            if (_positionAnimSo == null) // 没有位置动画配置则停止
            {
                StopAnim();
            }
        }

        void OnDisable()
        {
            StopAnim();
        }
    }
}
