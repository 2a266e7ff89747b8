/*
 * Pools the DefaultAudioBehaviour players shared by the default backend. Get reuses a free player
 * or makes a new one under AudioRoot, LateUpdate ticks them all, and Release destroys them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace ZalreLio.Runtime.Module.Audio.DefaultExtend
{
    public static class DefaultAudioBehaviourListCache
    {
        private static readonly Stack<DefaultAudioBehaviour> AudioCache = new Stack<DefaultAudioBehaviour>();
        public static Transform AudioRoot;

        public static DefaultAudioBehaviour Get()
        {
            // Scans in stack order, newest player first; the first free one is returned.
            foreach (var cache in AudioCache)
            {
                if (cache.IsFree)
                {
                    return cache;
                }
            }

            var newAudio = new GameObject("DefaultAudioBehaviour").AddComponent<DefaultAudioBehaviour>();
            // AudioRoot is set by DefaultAudioExtend.Init; while it is null, the new object stays
            // at the scene root.
            newAudio.transform.SetParent(AudioRoot);
            AudioCache.Push(newAudio);
            return newAudio;
        }
        
        

        public static void LateUpdate(float elapseSeconds)
        {
            foreach (var cache in AudioCache)
            {
                cache.LateUpdateTime(elapseSeconds);
            }
        }

        public static void Release()
        {
            while (AudioCache.Count > 0)
            {
                Object.Destroy(AudioCache.Pop().gameObject);
            }

            AudioCache.Clear();
        }
    }
}
