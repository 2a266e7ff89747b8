/*
 * Drives a test scene for the audio module. A menu picks the default or FMOD backend, and the
 * start button sets up AudioHelper with it. Buttons then play, pause and mute music and sounds,
 * and sliders set the volumes. Awake makes the audio root and takes the AudioHelper singleton,
 * Update ticks it every frame, and Start wires the sliders. OnBtnStart has to run before the play
 * buttons so that the chosen backend is in place.
 */
using System.Collections.Generic;
using ZalreLio.Runtime.Module.Audio;
using ZalreLio.Runtime.Module.Audio.DefaultExtend;
using ZalreLio.Runtime.Utils;
using ZalreLio.ThirdPart.FMod.FmodExtend;
using TelroMex.Runtime.Module.Audio.Gen;
using UnityEngine;
using UnityEngine.UI;

namespace TelroMex.Runtime.ModuleTest.FmodAudio
{
    public class FmodAudioView : MonoBehaviour
    {
        public GameObject menusView;
        public GameObject controllerView;
        public Slider musicVolume;
        public Slider soundVolume;
        public Toggle toggleFmod;
        public Toggle toggleDefault;

        /// <summary>
        /// Hold the pause state last sent, so each pause button switches between pause and resume.
        /// </summary>
        bool musicFlag;
        bool soundFlag;

        /// <summary>
        /// Ids returned by the last play call; the pause buttons act on these alone.
        /// </summary>
        private int musicId;
        private int soundId;
        /// <summary>
        /// Both entries are the same event, so the random pick in the music buttons always yields
        /// this path.
        /// </summary>
        private readonly List<string> eventList = new List<string>()
        {
            AudioEvents.SOuterInner,
            AudioEvents.SOuterInner
        };
        
        private Transform audioRoot;

        private AudioHelper audioModule;

        private void Awake()
        {
            audioRoot = new GameObject("AudioRoot").transform;
            audioModule = Singleton<AudioHelper>.Instance;
        }

        private void Update()
        {
            // Passes frame time and real time since startup; the default backend uses the frame
            // time to tell when clips end.
            audioModule.OnLateUpdate(Time.deltaTime, Time.realtimeSinceStartup);
        }

        public void Start()
        {
            musicVolume.onValueChanged.AddListener(OnMusicVolumeChange);
            soundVolume.onValueChanged.AddListener(OnSoundVolumeChange);
            audioModule.MusicVolume = musicVolume.value;
            audioModule.SoundVolume = soundVolume.value;
            controllerView.SetActive(false);
        }

        public void OnBtnStart()
        {
            // If both toggles are on, the FMOD branch runs last and its backend is the one kept.
            if (toggleDefault.isOn)
            {
                audioModule.SetIAudioExtend(new DefaultAudioExtend());
                // 0.4 is how far the default backend lowers music while a sound that asks for it
                // plays; banks are not needed here.
                audioModule.Init(audioRoot, null, 0.4f);
            }

            if (toggleFmod.isOn)
            {
                audioModule.SetIAudioExtend(new FmodAudioExtend());
                // Bank TextAssets are loaded from Resources under FMODBanks and handed to the FMOD
                // backend.
                var banks = new[]
                {
                    Resources.Load<TextAsset>("FMODBanks/Master.strings"),
                    Resources.Load<TextAsset>("FMODBanks/Master"),
                    Resources.Load<TextAsset>("FMODBanks/Sound"),
                    Resources.Load<TextAsset>("FMODBanks/Music"),
                };
                audioModule.Init(audioRoot, banks, 0.4f);
            }
            
            menusView.SetActive(false);
            controllerView.SetActive(true);

        }

        private void OnMusicVolumeChange(float volume)
        {
            audioModule.MusicVolume = volume;
        }

        private void OnSoundVolumeChange(float volume)
        {
            audioModule.SoundVolume = volume;
        }

        public void BtnPlayMusic()
        {
            // Random.Range with int bounds leaves out the upper one, so this picks index 0 or 1.
            var path = eventList[Random.Range(0, 2)];
            if (toggleDefault.isOn)
            {
                // For example, event:/bgm/single/_outer_inner becomes
                // Audio/bgm/single/_outer_inner, which the default backend loads as an AudioClip
                // from Resources.
                path = path.Replace("event:", "Audio");
            }
            Debug.LogError(path);
            musicId = audioModule.PlayMusic(path);
        }
        
        public void BtnPlayMusic3D()
        {
            var path = eventList[Random.Range(0, 2)];
            if (toggleDefault.isOn)
            {
                path = path.Replace("event:", "Audio");
            }
            // Places the source at a point whose x, y and z all equal one random value from 0 to
            // 100.
            musicId = audioModule.PlayMusic3D(Vector3.one * Random.Range(0.0f, 100), path);
        }

        public void BtnPauseMusic()
        {
            musicFlag = !musicFlag;
            audioModule.PauseMusic(musicId,musicFlag);
        }

        public void BtnMuteMusic()
        {
            audioModule.MusicMute = !audioModule.MusicMute;
        }
            
        public void BtnPlaySound()
        {
            var path = AudioEvents.UUiClickCommon;
            if (toggleDefault.isOn)
            {
                path = path.Replace("event:", "Audio");
            }
            // This play neither lowers the music nor stops an earlier copy of the same sound.
            soundId = Singleton<AudioHelper>.Instance.PlaySound(path, false,false);
        }
        
        public void BtnPlaySound3D()
        {
            var path = AudioEvents.UUiClickCommon;
            if (toggleDefault.isOn)
            {
                path = path.Replace("event:", "Audio");
            }
            // Here the default backend lowers music while the sound lasts and first stops any
            // playing copy of the same path.
            soundId = Singleton<AudioHelper>.Instance.PlaySound3D(Vector3.one * Random.Range(0.0f, 100), path,true,true);
        }

        public void BtnPauseSound()
        {
            soundFlag = !soundFlag;
            Singleton<AudioHelper>.Instance.PauseSound(soundId,soundFlag);
        }

        public void BtnMuteSound()
        {
            audioModule.SoundMute = !audioModule.SoundMute;
        }
    }
}
