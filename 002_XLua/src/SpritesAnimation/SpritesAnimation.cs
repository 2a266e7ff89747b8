/*
 * Writes the global shader values for distortion strength and swing speed that every material
 * reading them will share.
 */
using UnityEngine;

namespace SpritesAnimation
{
    public static class SpritesAnimation
    {
        public static void SetDistortion(float value)
        {
            Shader.SetGlobalFloat("_DistortionStrength", value);
        }
        
        public static void SetAnimationSpeed(float value)
        {
            Shader.SetGlobalFloat("_SwingSpeed", value);
        }
    }
}
