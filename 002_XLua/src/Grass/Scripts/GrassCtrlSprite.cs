/*
 * Registers each grass sprite with the scene's GrassManager and packs its wind settings into the
 * SpriteRenderer's vertex colour for the shader to read. OnEnable subscribes to the manager's
 * GrassData event and joins grassObj, so a manager Apply recomputes every enabled sprite, and
 * OnDisable undoes both.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Grass.Scripts
{
    public class GrassCtrlSprite : MonoBehaviour
    {
        [Range(0, 10)] public float strengthScale = 1f;
        [Range(0, 10)] public float frequencyScale = 1f;
        [Range(0, 1)] public float centerOffset;

        private bool _startAni;
        private GrassManager _manager;


        

        private void Awake()
        {
            _manager = FindObjectOfType<GrassManager>();
        }

        private void OnEnable()
        {
            _manager.GrassData += SetCommonData;
            _manager.grassObj.Add(gameObject);
            SetCommonData();
        }

        private void OnDisable()
        {
            _manager.GrassData -= SetCommonData;
            _manager.grassObj.Remove(gameObject);
        }
        void OnValidate()
        {
            if (_startAni)
            {
               SetCommonData();
            }
           
        }


        public void SetCommonData()
        {
            // OnValidate checks this flag, so inspector edits only recompute after a first call,
            // which runs after Awake has found the manager.
            _startAni = true;
            var frequency = frequencyScale * _manager.frequency * 0.01f;
            var rando = UnityEngine.Random.Range(0, _manager.frequencyRandom);
            var scale = gameObject.transform.lossyScale.y;
            // With strength 1 and strengthRandom 0.75 the endpoints are 1 and 0.25; with
            // strengthScale 1 and a lossy Y scale of 2, the blue channel falls between 0.005 and
            // 0.02.
            var strength = UnityEngine.Random.Range(_manager.strength, _manager.strength * (1 - _manager.strengthRandom)) * strengthScale * scale * 0.01f;
            var spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
            
            spriteRenderer.color = new Color(frequency, rando, strength, centerOffset * scale);
            spriteRenderer.sortingOrder = _manager.order;
            Shader.SetGlobalFloat("_CellSize", _manager.cellSize);
        }
    }

    
}
