/*
 * Plays music and sounds through Unity AudioSources taken from the shared DefaultAudioBehaviour
 * pool. Music uses one player held in musicAudio. Each sound takes a free pooled player and is
 * listed in soundCaches, which the sound volume, pause and stop calls walk. Volumes are stored
 * here and pushed to players when set and when a play starts, and mute works by zeroing them. A
 * sound can lower the music by reduceMusic and restore it through its finish callback. Init sets
 * the pool's root and the listener.
 */
using ZalreLio.Runtime.Module.Audio.Utils;
using ZalreLio.Runtime.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ZalreLio.Runtime.Module.Audio.DefaultExtend
{
    public class DefaultAudioExtend : IAudioExtend
    {
        private DefaultAudioBehaviour musicAudio;
        private DefaultAudioBehaviour MusicAudio
        {
            get
            {
                // Music keeps one player, so a new PlayMusic replaces the current track on the
                // same object. A free player may still be listed for an earlier sound; it leaves
                // that list.
                if (musicAudio == null)
                {
                    musicAudio = DefaultAudioBehaviourListCache.Get();
                    soundCaches.Remove(musicAudio);
                }

                return musicAudio;
            }
        }

        /// <summary>
        /// Every player used for a sound since the last clean, finished or not; a finished player
        /// keeps its old id and path.
        /// </summary>
        private readonly List<DefaultAudioBehaviour> soundCaches = new List<DefaultAudioBehaviour>();
        /// <summary>
        /// How far a reducing sound lowers the music, set by Init.
        /// </summary>
        private float reduceMusic = 0;
        private float musicVolume = 1.0f;

        private float soundVolume = 1.0f;
        public float MusicVolume
        {
            get => musicVolume;
            set
            {
                musicVolume = value;
                if (musicAudio != null)
                {
                    musicAudio.SetVolume(musicVolume);
                }
            }
        }

        public float SoundVolume
        {
            get => soundVolume;
            set
            {
                soundVolume = value;
                // Finished players are set too, though each play sets the volume again anyway.
                foreach (var audioBehaviour in soundCaches)
                {
                    audioBehaviour.SetVolume(soundVolume); 
                }
            }
        }

        private bool musicMute = false;
        private float lastMusicVolume;
        public bool MusicMute
        {
            get => musicMute;
            set
            {
                musicMute = value;
                // Mute works through volume: the current volume is saved and set to 0, and unmute
                // writes the saved value back. While muted, MusicVolume reads 0, and a volume set
                // during mute is overwritten on unmute. With no music player, the next PlayMusic
                // applies the stored volume.
                if (musicMute)
                {
                    lastMusicVolume = MusicVolume;
                    MusicVolume = 0;
                }
                else
                {
                    MusicVolume = lastMusicVolume;
                }
            }
        }

        private bool soundMute = false;
        private float lastSoundVolume;
        public bool SoundMute
        {
            get => soundMute;
            set
            {
                soundMute = value;
                // As for music, this saves and zeroes the volume even when no sound is playing.
                if (soundMute)
                {
                    lastSoundVolume = SoundVolume;
                    SoundVolume = 0;
                }
                else
                {
                    SoundVolume = lastSoundVolume;
                }
            }
        }

        public void LateUpdate(float elapseSeconds, float realElapseSeconds)
        {
            // Ticks every player in the shared pool, which runs end-of-clip timers and moves 3D
            // music that follows a target.
            DefaultAudioBehaviourListCache.LateUpdate(elapseSeconds);
        }

        public void Init(Transform audioRoot, TextAsset[] banks, float reduceVolume)
        {
            DefaultAudioBehaviourListCache.AudioRoot = audioRoot;
            reduceMusic = reduceVolume;
            // Makes the main camera the listener for Unity audio: an FMOD StudioListener on it is
            // destroyed, and an AudioListener is added if none is there. With no main camera,
            // nothing changes here.
            if (Camera.main != null)
            {
                var cam = Camera.main.gameObject;
                FMODUnity.StudioListener fmodStudioListener = cam.GetComponent<FMODUnity.StudioListener>();
                if (fmodStudioListener)
                {
                    UnityEngine.Object.Destroy(fmodStudioListener);
                }
                
                if (cam.GetComponent<AudioListener>() == null)
                {
                    cam.AddComponent<AudioListener>();
                }
            }
            
        }

        public void Release()
        {
            // References are dropped before the pooled players are destroyed.
            musicAudio = null;
            soundCaches.Clear();
            DefaultAudioBehaviourListCache.Release();
        }

        public int PlayMusic(string path, bool isLoop, float delay)
        {
            // The three reads of MusicAudio return the same player, since the getter fetches one
            // only while the field is null.
            MusicAudio.PlayMusic(path, isLoop, delay);
            // Set after the play starts loading, so a muted track starts at 0, and a new track
            // plays at full music volume even while a reducing sound lasts.
            MusicAudio.SetVolume(musicVolume);
            // The id comes from a counter shared by all players, so it changes on every play, even
            // on the same player.
            return MusicAudio.Uuid;
        }

        public int PlayMusic3D(Transform target, string path, bool isLoop, float delay)
        {
            MusicAudio.PlayMusic3D(target, path, isLoop, delay);
            MusicAudio.SetVolume(musicVolume);
            return MusicAudio.Uuid;
        }

        public int PlayMusic3D(Vector3 position, string path, bool isLoop, float delay)
        {
            MusicAudio.PlayMusic3D(position, path, isLoop, delay);
            MusicAudio.SetVolume(musicVolume);
            return MusicAudio.Uuid;
        }

        public bool PauseMusic(int musicId, bool pause)
        {
            // An id from an earlier PlayMusic no longer matches, because each play gives the
            // player a new id.
            if (musicId == MusicAudio.Uuid)
            {
                MusicAudio.SetPaused(pause);
            }

            return true;
        }

        public bool PauseAllMusic(bool pause)
        {
            MusicAudio.SetPaused(pause);
            return true;
        }

        public bool StopMusic(int musicId)
        {
            if (musicId == MusicAudio.Uuid)
            {
                MusicAudio.Stop();
            }

            return true;
        }

        public bool StopAllMusic()
        {
            MusicAudio.Stop();
            return true;
        }

        public int PlaySound(string path, bool isReduceMusic, bool mutex)
        {
            // With mutex, every listed player still busy with the same path is stopped before a
            // player is taken, so the new copy replaces earlier ones; each stopped copy runs its
            // finish callback.
            if (mutex)
            {
                StopCurPlaySound(path);
            }
            var audioBehaviour = GetOrCreateDefaultAudioBehaviour();
            // Sounds never loop here, so the player frees itself once the clip has run out.
            audioBehaviour.PlayMusic(path,false);
            audioBehaviour.SetVolume(soundVolume);
            // Clears any callback left from the player's earlier use, so an old music restore
            // cannot fire later; OnReduceMusic may set a new one next.
            audioBehaviour.PlayFinishCallBack(null);
            if (isReduceMusic)
            {
                OnReduceMusic(audioBehaviour);
            }
            return audioBehaviour.Uuid;
        }

        public int PlaySound3D(Transform target, string path, bool isReduceMusic, bool mutex)
        {
            if (mutex)
            {
                StopCurPlaySound(path);
            }
            
            var audioBehaviour = GetOrCreateDefaultAudioBehaviour();
            audioBehaviour.PlayMusic3D(target,path,false);
            audioBehaviour.SetVolume(soundVolume);
            audioBehaviour.PlayFinishCallBack(null);
            if (isReduceMusic)
            {
                OnReduceMusic(audioBehaviour);
            }
            return audioBehaviour.Uuid;
        }

        public int PlaySound3D(Vector3 position, string path, bool isReduceMusic, bool mutex)
        {
            if (mutex)
            {
                StopCurPlaySound(path);
            }
            
            var audioBehaviour = GetOrCreateDefaultAudioBehaviour();
            audioBehaviour.PlayMusic3D(position,path,false);
            audioBehaviour.SetVolume(soundVolume);
            audioBehaviour.PlayFinishCallBack(null);
            if (isReduceMusic)
            {
                OnReduceMusic(audioBehaviour);
            }
            return audioBehaviour.Uuid;
        }

        public bool PauseSound(int soundId, bool pause)
        {
            // Returns at the first match; the counter gives each play its own id, so one player at
            // most can match.
            foreach (var audioBehaviour in soundCaches)
            {
                if (audioBehaviour.Uuid == soundId)
                {
                    audioBehaviour.SetPaused(pause);
                    return true;
                }
            }

            // False when the id's player is no longer listed, such as after CleanAudios or once
            // the player was taken for music.
            return false;
        }

        public bool PauseAllSound(bool pause)
        {
            foreach (var audioBehaviour in soundCaches)
            {
                audioBehaviour.SetPaused(pause);
            }

            return true;
        }

        public bool StopSound(int soundId)
        {
            foreach (var audioBehaviour in soundCaches)
            {
                if (audioBehaviour.Uuid == soundId)
                {
                    audioBehaviour.Stop();
                    return true;
                }
            }

            return false;
        }

        public bool StopAllSound()
        {
            foreach (var audioBehaviour in soundCaches)
            {
                audioBehaviour.Stop();
            }

            return true;
        }

        public bool PauseAllAudio(bool pause)
        {
            PauseAllMusic(pause);
            PauseAllSound(pause);
            return true;
        }

        public bool StopAllAudio()
        {
            StopAllMusic();
            StopAllSound();
            return true;
        }

        public void CleanAudios()
        {
            // Stops first, while musicAudio is still held, so finish callbacks of reducing sounds
            // can restore the music volume.
            StopAllAudio();
            musicAudio = null;
            soundCaches.Clear();
        }
        
        private void StopCurPlaySound(string path)
        {
            foreach (var audioBehaviour in soundCaches)
            {
                // Free players are skipped, since a finished player still carries its old path.
                if (audioBehaviour.IsFree == false && audioBehaviour.AudioId == path)
                {
                    audioBehaviour.Stop();
                }
            }
        }
        
        private void OnReduceMusic(DefaultAudioBehaviour defaultAudioBehaviour)
        {
            // For example, music at 0.8 with reduceMusic 0.4 plays at 0.4, and music at 0.3 gives
            // -0.1, clamped to 0. The lowered value is not stored, so MusicVolume still reads the
            // full level.
            MusicAudio.SetVolume(MusicVolume - reduceMusic < 0 ? 0 : MusicVolume - reduceMusic);
            // The restore reads MusicVolume when the sound ends or stops. A change made in the
            // meantime is honoured, and a muted track stays at 0. No player is made when none is
            // left, as after a sound took the stopped music's.
            defaultAudioBehaviour.PlayFinishCallBack(() =>
            {
                if (musicAudio != null)
                {
                    musicAudio.SetVolume(MusicVolume);
                }
            });
        }

        /// <summary>
        /// 获取一个空闲的音效行为
        /// </summary>
        private DefaultAudioBehaviour GetOrCreateDefaultAudioBehaviour()
        {
            var defaultAudioBehaviour = DefaultAudioBehaviourListCache.Get();
            // A stopped music's player goes to the sound; the next PlayMusic takes another one.
            if (defaultAudioBehaviour == musicAudio)
            {
                musicAudio = null;
            }
            // A reused player is listed once.
            soundCaches.Remove(defaultAudioBehaviour);
            soundCaches.Add(defaultAudioBehaviour);
            return defaultAudioBehaviour;
        }
    }
}
