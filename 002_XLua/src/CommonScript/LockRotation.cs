/*
 * Each frame, this forces the object's world Euler angles to lockedRotation, either on every axis
 * when lockAll is set or only on the flagged axes, keeping the current value on the others.
 */
using UnityEngine;

namespace CommonScript
{
    public class LockRotation : MonoBehaviour
    {
        public Vector3 lockedRotation;
        public bool lockAll;
        public bool lockRotationX;
        public bool lockRotationY;
        public bool lockRotationZ;

        private Transform cacheTransform;

        private void Awake()
        {
            cacheTransform = transform;
        }

        void Update()
        {
            if (lockAll)
            {
                cacheTransform.eulerAngles = lockedRotation;
                return;
            }

            if (lockRotationX || lockRotationY || lockRotationZ)
            {
                // eulerAngles returns a copy, so the axes are changed on the local Vector3 and the
                // whole value is written back afterwards.
                Vector3 currentRotation = cacheTransform.eulerAngles;

                if (lockRotationX)
                {
                    currentRotation.x = lockedRotation.x;
                }

                if (lockRotationY)
                {
                    currentRotation.y = lockedRotation.y;
                }

                if (lockRotationZ)
                {
                    currentRotation.z = lockedRotation.z;
                }

                cacheTransform.eulerAngles = currentRotation;
            }
        }
    }
}
