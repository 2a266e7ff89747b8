/*
 * Forwards Spine events and track completions from the child SkeletonAnimation to
 * SpineManager.Instance. Each call is tagged with this GameObject's instance ID so the Lua
 * callbacks can tell listeners apart, and nothing is forwarded while no manager exists.
 */
using UnityEngine;
using Spine.Unity;
using Spine;

namespace FensaVio
{
    public class SpineListener : MonoBehaviour
    {
        private SkeletonAnimation _skeletonAnimation;

        private int _uuid;
        public int uuid => _uuid;
        void Awake()
        {
            _uuid = gameObject.GetInstanceID();
            _skeletonAnimation = GetComponentInChildren<SkeletonAnimation>();
            _skeletonAnimation.AnimationState.Event += new Spine.AnimationState.TrackEntryEventDelegate(HandleSpineEvent);
            _skeletonAnimation.AnimationState.Complete += new Spine.AnimationState.TrackEntryDelegate(HandleSpineAnimationComplete);
        }

        private void HandleSpineEvent(TrackEntry trackentry, Spine.Event e)
        {
            SpineManager.Instance?.DelegateSpineEvents(_uuid, e.Data.Name);
        }

        private void HandleSpineAnimationComplete(TrackEntry trackentry)
        {
            SpineManager.Instance?.DelegateSpineCompleteEvent(_uuid, trackentry.Animation.Name);
        }
        
    }
}
