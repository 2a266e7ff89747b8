// Stand-in for the skeletal animation runtime's SkeletonAnimation component: it advances its AnimationState each frame.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
        private readonly AnimationState m_State = new AnimationState();

        public AnimationState AnimationState => m_State;

        void Update()
        {
            m_State.Update(Time.deltaTime);
        }
    }
}
