using System.Collections.Generic;
using CodeCore;
using UnityEngine;

namespace FensaVio
{
    /// <summary>
    /// Object pool keyed by resource path. Objects are handed out by int key (never 0); a recycled
    /// object is deactivated and reused by the next request for the same path.
    /// </summary>
    public class ObjectManager
    {
        public static ObjectManager Instance { get; } = new ObjectManager();

        int _nextKey;
        readonly Dictionary<int, (string, GameObject)> _objs = new();
        readonly Dictionary<string, List<int>> _free = new();

        public int CreateOrGetObj(string path, Transform parent)
        {
            if (_free.TryGetValue(path, out var free))
            {
                while (free.Count > 0)
                {
                    int key = free[free.Count - 1];
                    free.RemoveAt(free.Count - 1);
                    var pooled = _objs[key].Item2;
                    // An object destroyed while pooled (e.g. with its parent) is dropped.
                    if (pooled == null)
                    {
                        _objs.Remove(key);
                        continue;
                    }
                    pooled.transform.SetParent(parent, false);
                    pooled.SetActive(true);
                    return key;
                }
            }

            var obj = Object.Instantiate(ResMgr.Instance.LoadPrefabSync(path), parent);
            obj.SetActive(true);
            _objs[++_nextKey] = (path, obj);
            return _nextKey;
        }

        public GameObject GetObjById(int key)
        {
            return _objs.TryGetValue(key, out var entry) ? entry.Item2 : null;
        }

        public void RecycleObj(int key)
        {
            if (!_objs.TryGetValue(key, out var entry))
            {
                return;
            }
            if (!_free.TryGetValue(entry.Item1, out var free))
            {
                _free[entry.Item1] = free = new List<int>();
            }
            // A key already in the pool is not added twice.
            if (free.Contains(key))
            {
                return;
            }
            entry.Item2.SetActive(false);
            free.Add(key);
        }
    }
}
