/*
 * Sets out what an audio backend behind AudioHelper provides: volume and mute properties, setup
 * and teardown, a per-frame tick, and play, pause and stop calls for music and for sounds. Each
 * play returns an int id that the matching pause and stop calls take.
 */
using UnityEngine;

namespace ZalreLio.Runtime.Module.Audio.Utils
{
    public interface IAudioExtend
    {
        float MusicVolume { get; set; }
        float SoundVolume { get; set; }
        bool MusicMute { get; set; }
        bool SoundMute { get; set; }
        
        void LateUpdate(float elapseSeconds, float realElapseSeconds);
        void Init(Transform audioRoot, TextAsset[] banks,float reduceVolume);
        void Release();

        int PlayMusic(string path, bool isLoop, float delay);
        int PlayMusic3D(Transform target, string path, bool isLoop, float delay);
        int PlayMusic3D(Vector3 position, string path, bool isLoop, float delay);
        bool PauseMusic(int musicId, bool pause);
        bool PauseAllMusic(bool pause);
        bool StopMusic(int musicId);
        bool StopAllMusic();

        int PlaySound(string path, bool isReduceMusic, bool mutex);
        int PlaySound3D(Transform target, string path, bool isReduceMusic, bool mutex);
        int PlaySound3D(Vector3 position, string path, bool isReduceMusic, bool mutex);
        bool PauseSound(int soundId, bool pause);
        bool PauseAllSound(bool pause);
        bool StopSound(int soundId);
        bool StopAllSound();

        bool PauseAllAudio(bool pause);
        bool StopAllAudio();
        void CleanAudios();
    }
}
