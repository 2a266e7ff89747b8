/*
 * Pushes the inspector speed and distortion into the global shader values at startup, and again
 * whenever they are edited in the inspector.
 */
using UnityEngine;

namespace SpritesAnimation
{
    public class SpritesAnimationControl : MonoBehaviour
    {
        [Range(0, 1)]
        public float speed = 1f;
        [Range(0, 1)]
        public float distortion = 1f;

        private void Awake()
        {
            SpritesAnimation.SetDistortion(distortion);
            SpritesAnimation.SetAnimationSpeed(speed);
        }

        void OnValidate()
        {
            SpritesAnimation.SetDistortion(distortion);
            SpritesAnimation.SetAnimationSpeed(speed);
        }
    }
}
