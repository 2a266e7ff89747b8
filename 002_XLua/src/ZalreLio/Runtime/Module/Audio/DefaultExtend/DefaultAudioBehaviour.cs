using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace ZalreLio.Runtime.Module.Audio.DefaultExtend
{
    /// <summary>
    /// One pooled AudioSource player. IsFree is false from a play until Stop or the end of a clip
    /// that does not loop.
    /// </summary>
    public class DefaultAudioBehaviour : MonoBehaviour
    {
        /// <summary>
        /// This counter is shared by all players and every play takes the next id. An id from an
        /// earlier play therefore stops matching once the object is reused.
        /// </summary>
        private static int uuid = 0;
        private int id;
        private AudioSource audioSource;
        private Transform transformCache;
        [Tooltip("音效ID")] [SerializeField] private string audioId;
        private bool isLoop;
        private float delay;
        private bool pauseAudio;
        private bool follow;
        private Transform followTrans;
        private bool isActive;
        private bool isLoading;
        private Action playFinishCallBack;
        private float playFinishTime;

        public int Uuid => id;

        public string AudioId => audioId;
        
        public bool IsFree => !isActive && !isLoading;

        void Awake()
        {
            transformCache = transform;
            audioSource = gameObject.AddComponent<AudioSource>();
        }

        void OnDestroy()
        {
            Stop();
        }

        private float delayDataTime;
        
        public void LateUpdateTime(float elapseSeconds)
        {
            // For a 3D play with a Transform target, the target's position is copied on every
            // tick.
            if (follow && followTrans != null)
            {
                transformCache.position = followTrans.position;
            }

            // The timer runs once the clip is loaded and stops while paused. PlayFinish resets it,
            // so for a looping clip the finish callback repeats every clip length plus delay. A 3 s
            // clip with a 0.5 s delay fires at 3.5 s, 7 s and so on.
            if (!pauseAudio && isActive)
            {
                delayDataTime += elapseSeconds;
                if (delayDataTime > playFinishTime)
                {
                    PlayFinish();
                    // A clip that does not loop has ended, so its player is free again.
                    isActive = isLoop;
                }
            }
        }

        public void SetVolume(float volume)
        {
            audioSource.volume = volume;
        }

        public void SetPaused(bool pause)
        {
            pauseAudio = pause;
            if (pause)
            {
                audioSource.Pause();
            }
            else
            {
                audioSource.Play();
            }
        }

        public void PlayFinishCallBack(Action callback)
        {
            playFinishCallBack = callback;
        }
        
        public void PlayMusic(string assetsPath, bool loopMusic = true, float delayTime = 0)
        {
            follow = false;
            audioSource.spatialBlend = 0f;
            InitData(assetsPath, loopMusic,delayTime);
        }

        public void PlayMusic3D(Transform target, string assetsPath, bool loopMusic = true, float delayTime = 0)
        {
            follow = true;
            followTrans = target;
            audioSource.spatialBlend = 1f;
            InitData(assetsPath, loopMusic,delayTime);

        }

        public void PlayMusic3D(Vector3 position, string assetsPath, bool loopMusic = true, float delayTime = 0)
        {
            // Clearing follow stops a target kept from an earlier use of this object from moving
            // it.
            transformCache.position = position;
            follow = false;
            audioSource.spatialBlend = 1f;
            InitData(assetsPath, loopMusic,delayTime);
        }

        void InitData(string assetsPath, bool loopMusic = true, float delayTime = 0)
        {
            // The id is assigned before the asynchronous load, so callers get it immediately.
            uuid++;
            id = uuid;
            audioId = assetsPath;
            isLoop = loopMusic;
            delay = delayTime;
            pauseAudio = false;
            // The player is taken from here on, so no other play gets it while the clip loads.
            isLoading = true;
            Play();
        }

        void Play()
        {
            StartCoroutine(AsyncPlayAudio());
        }

        IEnumerator AsyncPlayAudio()
        {
            // The clip loads over one or more frames. The clip, loop flag, active state and finish
            // time are only set once it arrives.
            ResourceRequest request = Resources.LoadAsync<AudioClip>(audioId);
            yield return request;
            isLoading = false;
            audioSource.clip = (AudioClip)request.asset;
            audioSource.loop = isLoop;
            audioSource.PlayDelayed(delay);
            delayDataTime = 0;
            // For example, a 2.5 s clip with a 1 s delay finishes at 3.5 s. With no clip this
            // throws, and the player stays free.
            playFinishTime = audioSource.clip.length + delay;
            isActive = true;
        }

        public void Stop()
        {
            // The finish callback runs before the player is marked free, so a lowered music volume
            // is restored on stop and on destroy. A clip still loading is dropped, so it never starts.
            StopAllCoroutines();
            isLoading = false;
            PlayFinish();
            isActive = false;
            audioSource.Stop();
        }

        private void PlayFinish()
        {
            delayDataTime = 0;
            playFinishCallBack?.Invoke();
        }
    }
}
