/*
 * Holds one prefab's spawn settings as a serializable object that Unity can show and save inside
 * other components; both constructors enable the entry and default to 50 spawns and distance 1.
 */
using System;
using UnityEngine;

namespace Tools
{
    [System.Serializable]
    public class PrefabConfig
    {
        [SerializeField] public GameObject prefab;
        [SerializeField] public int spawnCount = 50;
        [SerializeField] public float minimumDistance = 1f;
        [SerializeField] public bool enabled = true;

        public PrefabConfig()
        {
            prefab = null;
            spawnCount = 50;
            minimumDistance = 1f;
            enabled = true;
        }

        public PrefabConfig(GameObject prefab, int count = 50, float distance = 1f)
        {
            this.prefab = prefab;
            spawnCount = count;
            minimumDistance = distance;
            enabled = true;
        }
    }
}
