/*
 * Holds the shared grass settings and the grassObj list that the sprites maintain. It broadcasts
 * changes through GrassData, which each GrassCtrlSprite handles by recomputing its colour-packed
 * parameters, and it switches the global enable_animation shader keyword on and off with this
 * component.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Grass.Scripts
{
    public class GrassManager : MonoBehaviour
    {
        public event Action GrassData;


        [Range(.1f, 3)] public float cellSize = 0.2f;
        public int order = 500;


        #region Base

        [Range(0, 10)] [Space(15)] public float frequency = 1f;
        [Range(0, 1)] public float frequencyRandom = 0.35f;

        [Space(15)] [Range(0, 10)] public float strength = 1f;
        [Range(0, 1)] public float strengthRandom = 0.75f;

        #endregion

        [Space(15)]
        public List<GameObject> grassObj;
        private void Awake()
        {
            
            Shader.EnableKeyword("enable_animation");
        }

        private void OnEnable()
        {
            Shader.EnableKeyword("enable_animation");
        }


        private void OnDisable()
        {
            Shader.DisableKeyword("enable_animation");
        }

        

        public void Apply()
        {
            GrassData?.Invoke();
        }
        
        /// <summary>
        /// Any inspector edit here calls Apply, so every subscribed sprite updates immediately.
        /// </summary>
        void OnValidate()
        {
            Apply();
        }
    }
}
