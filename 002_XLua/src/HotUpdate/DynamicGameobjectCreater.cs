/*
 * Spawns a prefab under this object once its dynamic resource is available. Awake asks DynamicRes
 * for object_url, and the completion callback loads the prefab synchronously, parents it and
 * resets its local transform. If the object is destroyed while the request is pending, the same
 * callback is handed to DynamicRes.Undo.
 */
using System;
using UnityEngine;
using CodeCore;

namespace HotUpdate
{
    // Dynamic resource gameobject creation code
    public class DynamicGameobjectCreater : MonoBehaviour
    {
        public string object_url;
        private bool isDownloading = false;

        /// <summary>
        /// Kept in fields so the exact delegate passed to TryGetFile is the one later passed to
        /// Undo.
        /// </summary>
        private Action action_fcb;
        private Action action_pcb;

        void Awake()
        {
            action_fcb = fcb;
            action_pcb = pcb;
            isDownloading = true;
            DynamicRes.Ins.TryGetFile(object_url, action_fcb, action_pcb, true);
        }

        /// <summary>
        /// Editor-time normalisation of the inspector path: "Assets/BundleResources/UI/Icon.prefab"
        /// becomes "UI/Icon", cutting at the first dot anywhere in the remaining string.
        /// </summary>
        void OnValidate()
        {
            if (object_url == null)
            {
                return;
            }

            string pre = "Assets/BundleResources/";
            if (object_url.IndexOf(pre) >= 0)
            {
                object_url = object_url.Replace(pre, string.Empty);
            }

            string point = ".";
            int leftPoint = object_url.IndexOf(point);
            if (leftPoint >= 0)
            {
                object_url = object_url.Substring(0, leftPoint);
            }
        }

        void fcb()
        {
            isDownloading = false;
            var obj = Instantiate(ResMgr.Instance.LoadPrefabSync(object_url));
            obj.transform.parent = this.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            obj.transform.localRotation = Quaternion.identity;
        }

        void pcb()
        {
            // Also set from Awake until fcb runs, so destroying the object before then calls Undo.
            isDownloading = true;
        }

        void OnDestroy()
        {
            if (isDownloading)
            {
                DynamicRes.Ins.Undo(action_fcb);
            }
        }
    }
}
