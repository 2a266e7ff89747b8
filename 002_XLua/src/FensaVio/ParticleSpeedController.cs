/*
 * Sets one speed on every ParticleSystem (through its main module's simulationSpeed) and every
 * Animator under an object. An instance caches those components in Awake, so ResetSpeed can run
 * many times without searching the hierarchy. ResetParticleList rebuilds the cache when children
 * change, and the static SetObjectParticleSpeed does a one-off search for objects that lack this
 * component.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FensaVio
{
    /// <summary>
    /// 控制单个特效的倍速，
    /// </summary>
    public class ParticleSpeedController : MonoBehaviour
    {
        private List<ParticleSystem> _particleSystems;
        private List<Animator> _animators;

        private void Awake()
        {
            _particleSystems = new List<ParticleSystem>();
            _animators = new List<Animator>();

            ResetParticleList();
        }

        
        /// <summary>
        /// 设置该物体（包含子物体）粒子和动画速度
        /// </summary>
        /// <param name="speed"></param>
        public void ResetSpeed(float speed)
        {
            // A speed of 1 is normal, 2 plays twice as fast, and 0 freezes both particle
            // simulation and Animator playback.
            int count = _particleSystems.Count;
            for (int i = 0; i < count; i++)
            {
                // The main module is a struct accessor whose setters write through to the particle
                // system, so nothing has to be assigned back.
                var main = _particleSystems[i].main;
                main.simulationSpeed = speed;
            }

            count = _animators.Count;
            for (int i = 0; i < count; i++)
            {
                _animators[i].speed = speed;
            }
        }

        /// <summary>
        /// 如果子物体的组件改变，那么此函数有用
        /// </summary>
        public void ResetParticleList()
        {
            // Clearing first keeps components from being listed twice across calls;
            // GetComponentsInChildren includes this object and, by default, skips inactive
            // children.
            _particleSystems.Clear();
            _animators.Clear();
            ParticleSystem[] particleSystems = GetComponentsInChildren<ParticleSystem>();
            for (int i = 0, particleLen = particleSystems.Length; i < particleLen; i++)
            {
                _particleSystems.Add(particleSystems[i]);
            }

            Animator[] animators = GetComponentsInChildren<Animator>();
            for (int i = 0, animatorLen = animators.Length; i < animatorLen; i++)
            {
                _animators.Add(animators[i]);
            }
        }

        
        public static void SetObjectParticleSpeed(GameObject mainObject, float speed)
        {
            ParticleSystem[] particleSystems = mainObject.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0, particleLen = particleSystems.Length; i < particleLen; i++)
            {
                var main = particleSystems[i].main;
                main.simulationSpeed = speed;
            }
           
            Animator[] animators = mainObject.GetComponentsInChildren<Animator>();
            for (int i = 0, animatorLen = animators.Length; i < animatorLen; i++)
            {
                animators[i].speed = speed;
            }
        }

        /// <summary>
        /// After this, ResetSpeed changes nothing until ResetParticleList runs again.
        /// </summary>
        public void ClearList()
        {
            _particleSystems.Clear();
            _animators.Clear();
        }
    }
}
