/*
 * Gives the game one entry point for music and sound: every property and method forwards to the
 * current IAudioExtend backend, which SetIAudioExtend can swap. Callers set the backend, call Init
 * with an audio root, optional banks and the music drop, and tick OnLateUpdate each frame. They
 * then play, pause or stop by the int id the play calls return. If no backend was set, the first
 * use creates a DefaultAudioExtend.
 */
using ZalreLio.Runtime.Module.Audio.DefaultExtend;
using ZalreLio.Runtime.Module.Audio.Utils;
using ZalreLio.Runtime.Utils;
using UnityEngine;

namespace ZalreLio.Runtime.Module.Audio
{
    public class AudioHelper : Singleton<AudioHelper>
    {
        /// <summary>
        /// Backend in use; null until SetIAudioExtend runs or AudioExtend is first read.
        /// </summary>
        private IAudioExtend audioExtend;

        /// <summary>
        /// Creates a default backend on first use, so calls made before SetIAudioExtend still reach
        /// one.
        /// </summary>
        private IAudioExtend AudioExtend => audioExtend ??= new DefaultAudioExtend();

        /// <summary>
        /// 设置音乐音量。
        /// </summary>
        public float MusicVolume
        {
            get => AudioExtend.MusicVolume;
            set => AudioExtend.MusicVolume = value;
        }

        /// <summary>
        /// 设置音效音量。
        /// </summary>
        public float SoundVolume
        {
            get => AudioExtend.SoundVolume;
            set => AudioExtend.SoundVolume = value;
        }

        /// <summary>
        /// 设置音乐静音。
        /// </summary>
        public bool MusicMute
        {
            get => AudioExtend.MusicMute;
            set => AudioExtend.MusicMute = value;
        }

        /// <summary>
        /// 设置音效静音。
        /// </summary>
        public bool SoundMute
        {
            get => AudioExtend.SoundMute;
            set => AudioExtend.SoundMute = value;
        }

        /// <summary>
        /// The default backend keeps the root and the drop amount and does not read banks.
        /// </summary>
        public void Init(Transform audioRoot, TextAsset[] banks, float reduceVolume)
        {
            AudioExtend.Init(audioRoot,banks,reduceVolume);
        }

        public void Release()
        {
            // The default backend destroys every player object in its shared pool here.
            AudioExtend.Release();
        }

        /// <summary>
        /// 设置音频扩展
        /// </summary>
        public void SetIAudioExtend(IAudioExtend iAudioExtend)
        {
            // The old backend is replaced as it is: its volumes and mute flags are not carried
            // over, so set them again after the swap.
            audioExtend = iAudioExtend;
        }

        /// <summary>
        /// Has to run every frame; the default backend uses the elapsed seconds passed here to tell
        /// when clips have ended.
        /// </summary>
        public void OnLateUpdate(float elapseSeconds, float realElapseSeconds)
        {
            AudioExtend.LateUpdate(elapseSeconds,realElapseSeconds);
        }

        #region Music

        /// <summary>
        /// 播放音乐。
        /// </summary>
        public int PlayMusic(string path, bool isLoop = true, float delay = 0f)
        {
            // The returned id is what PauseMusic and StopMusic take; with the default backend a
            // new track replaces the one playing, and every play gets a fresh id.
            return AudioExtend.PlayMusic(path, isLoop, delay);
        }

        /// <summary>
        /// 播放3d音乐。
        /// </summary>
        public int PlayMusic3D(Transform target, string path, bool isLoop = true, float delay = 0f)
        {
            // With the default backend, this overload keeps the source on the target as it moves,
            // while the Vector3 one stays where it was placed.
            return AudioExtend.PlayMusic3D(target, path, isLoop, delay);
        }

        /// <summary>
        /// 播放3d音乐
        /// </summary>
        public int PlayMusic3D(Vector3 position, string path, bool isLoop = true, float delay = 0f)
        {
            return AudioExtend.PlayMusic3D(position, path, isLoop, delay);
        }

        /// <summary>
        /// 暂停关闭指定音乐。
        /// </summary>
        public bool PauseMusic(int musicId, bool pause)
        {
            // The default backend acts only when the id is the current track's, and returns true
            // either way.
            return AudioExtend.PauseMusic(musicId, pause);
        }

        /// <summary>
        /// 暂停关闭所有音乐。
        /// </summary>
        public bool PauseAllMusic(bool pause)
        {
            return AudioExtend.PauseAllMusic(pause);
        }

        /// <summary>
        /// 停止指定音乐。
        /// </summary>
        public bool StopMusic(int musicId)
        {
            return AudioExtend.StopMusic(musicId);
        }

        /// <summary>
        /// 停止关闭所有音乐。
        /// </summary>
        public bool StopAllMusic()
        {
            return AudioExtend.StopAllMusic();
        }

        #endregion

        #region Sound

        /// <summary>
        /// 播放音效。
        /// </summary>
        public int PlaySound(string path, bool isReduceMusic, bool mutex)
        {
            // isReduceMusic lowers the music while this sound lasts; mutex first stops playing
            // copies of the same path. The id works with PauseSound and StopSound.
            return AudioExtend.PlaySound(path, isReduceMusic, mutex);
        }

        /// <summary>
        /// 播放3d音效。
        /// </summary>
        public int PlaySound3D(Transform target, string path, bool isReduceMusic, bool mutex)
        {
            return AudioExtend.PlaySound3D(target, path, isReduceMusic, mutex);
        }

        /// <summary>
        /// 播放3d音效。
        /// </summary>
        public int PlaySound3D(Vector3 position, string path, bool isReduceMusic, bool mutex)
        {
            return AudioExtend.PlaySound3D(position, path, isReduceMusic, mutex);
        }

        /// <summary>
        /// 暂停、关闭指定音效。
        /// </summary>
        public bool PauseSound(int soundId, bool pause)
        {
            // The default backend returns false when none of its listed sounds has this id.
            return AudioExtend.PauseSound(soundId, pause);
        }

        /// <summary>
        /// 暂停、关闭所有音效。
        /// </summary>
        public bool PauseAllSound(bool pause)
        {
            return AudioExtend.PauseAllSound(pause);
        }

        /// <summary>
        /// 暂停并结束指定音效。
        /// </summary>
        public bool StopSound(int soundId)
        {
            return AudioExtend.StopSound(soundId);
        }

        /// <summary>
        /// 暂停并结束所有音效。
        /// </summary>
        public bool StopAllSound()
        {
            return AudioExtend.StopAllSound();
        }

        #endregion

        #region All Audio

        /// <summary>
        /// 暂停或恢复所有音乐和音效
        /// </summary>
        public bool PauseAllAudio(bool pause)
        {
            // Music is paused or resumed first, then sounds.
            return AudioExtend.PauseAllAudio(pause);
        }

        /// <summary>
        /// 销毁所有音乐和音效
        /// </summary>
        public bool StopAllAudio()
        {
            return AudioExtend.StopAllAudio();
        }

        /// <summary>
        /// 清除音频
        /// </summary>
        public void CleanAudios()
        {
            // The default backend stops everything, then forgets its players without destroying
            // them, so they stay in the shared pool for reuse.
            AudioExtend.CleanAudios();
        }

        #endregion
    }
}
