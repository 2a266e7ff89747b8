/*
 * Plays music and sounds as FMOD event instances, each tracked with its id, follow target and
 * flags in one music slot or a sounds list. The Play methods create and start instances.
 * LateUpdate must run every frame: it counts down delayed music, restarts looping music, moves 3D
 * audio after its target and releases ended sounds. The volume setters and every change to the
 * sound list reapply volumes, because music is lowered while any sound flagged to reduce it
 * remains in the list.
 */
using System.Collections.Generic;
using FMOD.Studio;
using FMODUnity;
using UnityEngine;
using ZalreLio.Runtime.Module.Audio.Utils;

namespace ZalreLio.ThirdPart.FMod.FmodExtend
{
    /// <summary>
    /// Back end built on FMOD Studio. Init loads the banks; every play creates an event instance by path
    /// and gets a new id. One music event plays at a time; sounds are released when they end or stop.
    /// </summary>
    public class FmodAudioExtend : IAudioExtend
    {
        /// <summary>
        /// Started stays false for delayed music until Start runs, and IsStopped treats an audio
        /// that has not started as still playing.
        /// </summary>
        private class FmodAudio
        {
            public int Id;
            public string Path;
            public EventInstance Instance;
            public Transform Follow;
            public bool IsLoop;
            public float Delay;
            public bool Started;
            public bool IsReduceMusic;
        }

        /// <summary>
        /// The counter is static, so ids rise across every instance of this class. The first id is
        /// 1, and 0 is returned for a failed play.
        /// </summary>
        private static int uuid = 0;
        private TextAsset[] loadedBanks;
        private FmodAudio music;
        private readonly List<FmodAudio> sounds = new List<FmodAudio>();
        private float reduceMusic = 0;
        private float musicVolume = 1.0f;
        private float soundVolume = 1.0f;
        private bool musicMute = false;
        private bool soundMute = false;

        public float MusicVolume
        {
            get => musicVolume;
            set
            {
                musicVolume = value;
                ApplyMusicVolume();
            }
        }

        public float SoundVolume
        {
            get => soundVolume;
            set
            {
                soundVolume = value;
                ApplySoundVolume();
            }
        }

        /// <summary>
        /// Mute sets the playing volume to 0 and keeps MusicVolume, so unmute brings back the latest volume.
        /// </summary>
        public bool MusicMute
        {
            get => musicMute;
            set
            {
                musicMute = value;
                ApplyMusicVolume();
            }
        }

        public bool SoundMute
        {
            get => soundMute;
            set
            {
                soundMute = value;
                ApplySoundVolume();
            }
        }

        /// <summary>
        /// realElapseSeconds is not used. A delay of 0.5 with frames of 0.2 reaches 0.3, 0.1 and
        /// then -0.1, so the music starts on the third frame.
        /// </summary>
        public void LateUpdate(float elapseSeconds, float realElapseSeconds)
        {
            // Delayed music starts once its delay has run out; looping music starts again when it ends.
            if (music != null)
            {
                if (!music.Started)
                {
                    music.Delay -= elapseSeconds;
                    if (music.Delay <= 0)
                    {
                        Start(music);
                    }
                }
                else if (music.IsLoop && IsStopped(music))
                {
                    // Looping music restarts its own instance, so its id stays valid.
                    music.Instance.start();
                }
                Follow(music);
            }

            foreach (var sound in sounds)
            {
                Follow(sound);
            }

            // Ended sounds are released, and the music comes back up once no reducing sound is left.
            if (sounds.RemoveAll(s => IsStopped(s) && Release(s)) > 0)
            {
                // This runs only when at least one sound was removed. Release always returns true,
                // so the predicate drops exactly the stopped sounds.
                ApplyMusicVolume();
            }
        }

        /// <summary>
        /// Init keeps the banks so Release can unload the same set. A null banks array throws in
        /// the foreach.
        /// </summary>
        public void Init(Transform audioRoot, TextAsset[] banks, float reduceVolume)
        {
            // FMOD needs no objects of its own, so audioRoot is not used.
            reduceMusic = reduceVolume;
            loadedBanks = banks;
            foreach (var bank in banks)
            {
                RuntimeManager.LoadBank(bank);
            }
        }

        /// <summary>
        /// loadedBanks is cleared, so a second Release unloads nothing.
        /// </summary>
        public void Release()
        {
            StopAllAudio();
            if (loadedBanks != null)
            {
                foreach (var bank in loadedBanks)
                {
                    RuntimeManager.UnloadBank(bank);
                }
            }
            loadedBanks = null;
        }

        public int PlayMusic(string path, bool isLoop, float delay)
        {
            return PlayMusic(null, null, path, isLoop, delay);
        }

        public int PlayMusic3D(Transform target, string path, bool isLoop, float delay)
        {
            return PlayMusic(target, target.position, path, isLoop, delay);
        }

        public int PlayMusic3D(Vector3 position, string path, bool isLoop, float delay)
        {
            return PlayMusic(null, position, path, isLoop, delay);
        }

        /// <summary>
        /// Only the current music's id is accepted, so the id of music that was replaced returns
        /// false.
        /// </summary>
        public bool PauseMusic(int musicId, bool pause)
        {
            if (music == null || music.Id != musicId)
            {
                return false;
            }
            music.Instance.setPaused(pause);
            return true;
        }

        public bool PauseAllMusic(bool pause)
        {
            music?.Instance.setPaused(pause);
            return true;
        }

        public bool StopMusic(int musicId)
        {
            if (music == null || music.Id != musicId)
            {
                return false;
            }
            return StopAllMusic();
        }

        public bool StopAllMusic()
        {
            if (music != null)
            {
                // The music is stopped immediately and released, so a stopped music id cannot be
                // resumed.
                Release(music);
                music = null;
            }
            return true;
        }

        public int PlaySound(string path, bool isReduceMusic, bool mutex)
        {
            return PlaySound(null, null, path, isReduceMusic, mutex);
        }

        public int PlaySound3D(Transform target, string path, bool isReduceMusic, bool mutex)
        {
            return PlaySound(target, target.position, path, isReduceMusic, mutex);
        }

        public int PlaySound3D(Vector3 position, string path, bool isReduceMusic, bool mutex)
        {
            return PlaySound(null, position, path, isReduceMusic, mutex);
        }

        public bool PauseSound(int soundId, bool pause)
        {
            var sound = sounds.Find(s => s.Id == soundId);
            sound?.Instance.setPaused(pause);
            return sound != null;
        }

        public bool PauseAllSound(bool pause)
        {
            foreach (var sound in sounds)
            {
                sound.Instance.setPaused(pause);
            }
            return true;
        }

        public bool StopSound(int soundId)
        {
            // ApplyMusicVolume runs even when no sound matched; in that case it only rewrites the
            // current music volume.
            bool found = sounds.RemoveAll(s => s.Id == soundId && Release(s)) > 0;
            ApplyMusicVolume();
            return found;
        }

        public bool StopAllSound()
        {
            // Release serves as the predicate and always returns true, so every sound is released
            // and removed.
            sounds.RemoveAll(Release);
            ApplyMusicVolume();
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
            StopAllAudio();
        }

        /// <summary>
        /// A failed create returns 0 after the old music has already been stopped, so a failed play
        /// leaves no music.
        /// </summary>
        private int PlayMusic(Transform target, Vector3? position, string path, bool isLoop, float delay)
        {
            // A new music replaces the current one.
            StopAllMusic();
            music = Create(target, position, path);
            if (music == null)
            {
                return 0;
            }
            music.IsLoop = isLoop;
            music.Delay = delay;
            // A delay of 0 or less starts the music now. A positive delay leaves Started false
            // until LateUpdate counts it down, though the volume is set at once.
            if (delay <= 0)
            {
                Start(music);
            }
            ApplyMusicVolume();
            return music.Id;
        }

        private int PlaySound(Transform target, Vector3? position, string path, bool isReduceMusic, bool mutex)
        {
            // mutex stops every sound of the same path first.
            if (mutex)
            {
                // Release always returns true, so every sound with that path is removed, whether
                // it is playing or has ended.
                sounds.RemoveAll(s => s.Path == path && Release(s));
            }
            var sound = Create(target, position, path);
            if (sound == null)
            {
                return 0;
            }
            sound.IsReduceMusic = isReduceMusic;
            sounds.Add(sound);
            Start(sound);
            ApplySoundVolume();
            ApplyMusicVolume();
            return sound.Id;
        }

        /// <summary>
        /// A new audio for the event of that path, or null (logged) when no loaded bank holds it.
        /// </summary>
        private FmodAudio Create(Transform target, Vector3? position, string path)
        {
            EventInstance instance;
            try
            {
                instance = RuntimeManager.CreateInstance(path);
            }
            catch (EventNotFoundException e)
            {
                Debug.LogError(e.Message);
                return null;
            }
            if (position.HasValue)
            {
                instance.set3DAttributes(RuntimeUtils.To3DAttributes(position.Value));
            }
            // uuid advances only after the instance exists, so a missing event uses up no id.
            uuid++;
            return new FmodAudio { Id = uuid, Path = path, Instance = instance, Follow = target };
        }

        private static void Start(FmodAudio audio)
        {
            audio.Instance.start();
            audio.Started = true;
        }

        private static bool IsStopped(FmodAudio audio)
        {
            audio.Instance.getPlaybackState(out PLAYBACK_STATE state);
            return audio.Started && state == PLAYBACK_STATE.STOPPED;
        }

        private static void Follow(FmodAudio audio)
        {
            if (audio.Follow != null)
            {
                audio.Instance.set3DAttributes(RuntimeUtils.To3DAttributes(audio.Follow.position));
            }
        }

        /// <summary>
        /// Returns true so that it can serve as a RemoveAll predicate after stopping and releasing
        /// the instance.
        /// </summary>
        private static bool Release(FmodAudio audio)
        {
            audio.Instance.stop(STOP_MODE.IMMEDIATE);
            audio.Instance.release();
            return true;
        }

        /// <summary>
        /// Music plays at MusicVolume, lowered by reduceVolume (floored at 0) while a reducing sound is
        /// playing, and at 0 while muted.
        /// </summary>
        private void ApplyMusicVolume()
        {
            // With musicVolume 0.8 and reduceMusic 0.5, a listed reducing sound gives 0.3; with
            // reduceMusic 1.0 the result floors at 0. An ended sound counts until LateUpdate
            // removes it.
            float volume = sounds.Exists(s => s.IsReduceMusic) ? Mathf.Max(0, musicVolume - reduceMusic) : musicVolume;
            music?.Instance.setVolume(musicMute ? 0 : volume);
        }

        private void ApplySoundVolume()
        {
            foreach (var sound in sounds)
            {
                // Every sound gets the same volume; no per-sound level is kept.
                sound.Instance.setVolume(soundMute ? 0 : soundVolume);
            }
        }
    }
}
