/*
 * Exercises the audio module's two back ends, one built on AudioSource players and one on FMOD
 * events, through the FmodAudioView buttons, through the AudioHelper singleton and directly. Each
 * test ends by releasing the helper, dropping its instance and emptying the shared
 * DefaultAudioBehaviourListCache pool. The helpers find the single AudioSource holding a clip or
 * the live instances of an FMOD event, read volume, pause and playback state through FMOD's out
 * parameters, and step frames while ticking a back end's LateUpdate. With the 0.4 passed to Init,
 * a sound that asks to reduce the music lowers it by 0.4, but not below 0, until no such sound is
 * left.
 */
using System.Linq;
using FMOD.Studio;
using FMODUnity;
using TelroMex.Runtime.Module.Audio.Gen;
using TelroMex.Runtime.ModuleTest.FmodAudio;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZalreLio.Runtime.Module.Audio;
using ZalreLio.Runtime.Module.Audio.DefaultExtend;
using ZalreLio.Runtime.Module.Audio.Utils;
using ZalreLio.Runtime.Utils;
using ZalreLio.ThirdPart.FMod.FmodExtend;

public class AudioTests : SceneTest
{
    // Placeholders under Resources: the music clip lasts 2 s, the click 0.25 s (the banks say the same).
    private const string MusicClip = "Audio/bgm/single/_outer_inner";
    private const string ClickClip = "Audio/baseVersion/UI/ui_click_common";

    public override void Dispose()
    {
        // Release comes first, while Instance still names the helper in use. After CleanInstance
        // the next read builds a new helper, as the singleton test checks, so the order of these
        // two calls matters.
        AudioHelper.Instance.Release();
        AudioHelper.Instance.CleanInstance();
        base.Dispose();
        // A back end that was replaced, or a test's own, leaves its players in the shared pool: empty it.
        DefaultAudioBehaviourListCache.Release();
    }

    private static FmodAudioView View(bool fmod)
    {
        var view = new GameObject("FmodAudioView").AddComponent<FmodAudioView>();
        view.menusView = new GameObject("Menus");
        view.controllerView = new GameObject("Controller");
        view.musicVolume = new GameObject("MusicVolume").AddComponent<Slider>();
        view.soundVolume = new GameObject("SoundVolume").AddComponent<Slider>();
        view.toggleFmod = new GameObject("ToggleFmod").AddComponent<Toggle>();
        view.toggleDefault = new GameObject("ToggleDefault").AddComponent<Toggle>();
        // Exactly one toggle is on, and it picks the back end. OnBtnStart then hides the menus and
        // shows the controls.
        view.toggleFmod.isOn = fmod;
        view.toggleDefault.isOn = !fmod;
        PlayerLoopRunner.Step();
        view.OnBtnStart();
        Assert.False(view.menusView.activeSelf);
        Assert.True(view.controllerView.activeSelf);
        // These slider values become the volumes the tests expect: 0.7 for music and 0.6 for
        // sounds.
        view.musicVolume.value = 0.7f;
        view.soundVolume.value = 0.6f;
        return view;
    }

    private static TextAsset[] Banks() => new[] { "Master.strings", "Master", "Sound", "Music" }
        .Select(b => Resources.Load<TextAsset>("FMODBanks/" + b)).ToArray();

    /// <summary>
    /// Single throws unless exactly one source holds a clip of that name, so each lookup also
    /// checks that no extra player was made.
    /// </summary>
    private static AudioSource Source(string clipName) =>
        Object.FindObjectsOfType<AudioSource>().Single(s => s.clip != null && s.clip.name == clipName);

    private static EventInstance[] Instances(string path)
    {
        // The tests read an empty list as a sign that the event's sounds have ended.
        RuntimeManager.GetEventDescription(path).getInstanceList(out EventInstance[] instances);
        return instances;
    }

    private static float Volume(EventInstance instance)
    {
        instance.getVolume(out float volume);
        return volume;
    }

    private static bool Paused(EventInstance instance)
    {
        instance.getPaused(out bool paused);
        return paused;
    }

    private static PLAYBACK_STATE State(EventInstance instance)
    {
        instance.getPlaybackState(out PLAYBACK_STATE state);
        return state;
    }

    /// <summary>Steps frames and ticks the back end after each, as a script's Update would.</summary>
    private static void Frames(IAudioExtend audio, int count)
    {
        for (int i = 0; i < count; i++)
        {
            PlayerLoopRunner.Step();
            audio.LateUpdate(Time.deltaTime, Time.realtimeSinceStartup);
        }
    }

    [Fact]
    public void ViewDrivesTheDefaultBackEnd()
    {
        FmodAudioView view = View(fmod: false);
        view.BtnPlayMusic();
        PlayerLoopRunner.Step();
        AudioSource music = Source("_outer_inner");
        // The music loops at the music slider's 0.7.
        Assert.True(music.isPlaying && music.loop);
        Assert.Equal(0.7f, music.volume);

        view.BtnPlaySound3D();
        PlayerLoopRunner.Step();
        AudioSource click = Source("ui_click_common");
        Assert.True(click.isPlaying);
        // The 3D button gives a fully spatial source at the sound slider's 0.6, placed at equal x
        // and z.
        Assert.Equal(1f, click.spatialBlend);
        Assert.Equal(0.6f, click.volume);
        Assert.Equal(click.transform.position.x, click.transform.position.z);
        // While the click lasts, the music sits 0.4 lower, at 0.3.
        Assert.Equal(0.3f, music.volume, 3);
        // 20 frames outlast the 0.25 s click, and once it ends the music is back at 0.7.
        PlayerLoopRunner.Run(20);
        Assert.False(click.isPlaying);
        Assert.Equal(0.7f, music.volume);

        view.BtnPauseMusic();
        Assert.False(music.isPlaying);
        view.BtnPauseMusic();
        Assert.True(music.isPlaying);
        view.BtnMuteMusic();
        Assert.Equal(0f, music.volume);
        view.BtnMuteMusic();
        Assert.Equal(0.7f, music.volume);

        view.BtnPlaySound();
        PlayerLoopRunner.Step();
        view.BtnPauseSound();
        AudioSource[] clicks = Object.FindObjectsOfType<AudioSource>().Where(s => s.clip == click.clip).ToArray();
        // The ended 3D click freed its player: the 2D click reuses it, as a 2D source.
        Assert.Same(click, clicks.Single());
        Assert.Equal(0f, click.spatialBlend);
        Assert.DoesNotContain(clicks, s => s.isPlaying);
        view.BtnMuteSound();
        Assert.All(clicks, s => Assert.Equal(0f, s.volume));
    }

    [Fact]
    public void ViewDrivesTheFmodBackEnd()
    {
        FmodAudioView view = View(fmod: true);
        view.BtnPlayMusic();
        EventInstance music = Instances(AudioEvents.SOuterInner).Single();
        Assert.Equal(PLAYBACK_STATE.PLAYING, State(music));
        Assert.Equal(0.7f, Volume(music));

        view.BtnPlaySound3D();
        EventInstance click = Instances(AudioEvents.UUiClickCommon).Single();
        click.get3DAttributes(out FMOD.ATTRIBUTES_3D at);
        Assert.Equal(at.position.x, at.position.z);
        Assert.Equal(0.6f, Volume(click));
        // FMOD lowers the music by the same 0.4 while the click plays.
        Assert.Equal(0.3f, Volume(music), 3);
        PlayerLoopRunner.Run(20);
        Assert.Empty(Instances(AudioEvents.UUiClickCommon));
        Assert.Equal(0.7f, Volume(music));
        // 120 more frames run past the 2 s event, yet the same instance is still playing, so the
        // music loops.
        PlayerLoopRunner.Run(120);
        Assert.Same(music, Instances(AudioEvents.SOuterInner).Single());
        Assert.Equal(PLAYBACK_STATE.PLAYING, State(music));

        view.BtnPauseMusic();
        Assert.True(Paused(music));
        view.BtnPauseMusic();
        Assert.False(Paused(music));
        view.BtnMuteMusic();
        // Moving the slider while muted keeps the volume at 0, but the new value is kept: unmuting
        // gives 0.5.
        view.musicVolume.value = 0.5f;
        Assert.Equal(0f, Volume(music));
        view.BtnMuteMusic();
        Assert.Equal(0.5f, Volume(music));

        view.BtnPlaySound();
        view.BtnPauseSound();
        // The paused click has not ended, so it is still listed.
        click = Instances(AudioEvents.UUiClickCommon).Single();
        Assert.True(Paused(click));
        view.BtnMuteSound();
        Assert.Equal(0f, Volume(click));
    }

    [Fact]
    public void AudioHelperUsesTheDefaultBackEndUntilAnotherIsSet()
    {
        // Before SetIAudioExtend is called, the helper plays through the AudioSource back end and
        // parents its players under the root passed to Init.
        AudioHelper.Instance.Init(new GameObject("AudioRoot").transform, null, 0.4f);
        int defaultId = AudioHelper.Instance.PlayMusic(MusicClip);
        PlayerLoopRunner.Step();
        AudioSource music = Source("_outer_inner");
        Assert.True(music.isPlaying);
        Assert.Equal("AudioRoot", music.transform.parent.name);

        AudioHelper.Instance.SetIAudioExtend(new FmodAudioExtend());
        AudioHelper.Instance.Init(null, Banks(), 0.4f);
        // An id from the replaced back end is unknown to the FMOD one, so stopping it fails.
        Assert.False(AudioHelper.Instance.StopMusic(defaultId));
        int fmodId = AudioHelper.Instance.PlayMusic(AudioEvents.SOuterInner);
        Assert.True(AudioHelper.Instance.PauseMusic(fmodId, true));
        Assert.True(Paused(Instances(AudioEvents.SOuterInner).Single()));

        AudioHelper.Instance.Release();
        // After Release the event lookup throws, PlayMusic returns 0, and an error naming the path
        // is logged.
        Assert.Throws<EventNotFoundException>(() => RuntimeManager.GetEventDescription(AudioEvents.SOuterInner));
        Assert.Equal(0, AudioHelper.Instance.PlayMusic(AudioEvents.SOuterInner));
        Assert.Contains(Logged, l => l.type == LogType.Error && l.text.Contains(AudioEvents.SOuterInner));
    }

    /// <summary>
    /// 0.8 drops by 0.4 to 0.4, and 0.3 stops at 0. The two true arguments to PlaySound ask to
    /// lower the music and to stop the clip's earlier sound.
    /// </summary>
    [Theory]
    [InlineData(0.8f, 0.4f)]
    [InlineData(0.3f, 0f)]
    public void DefaultBackEndSwapsTheListenerAndLowersTheMusicUntilTheReducingSoundStops(float musicVolume, float reduced)
    {
        // The AudioSource back end swaps the camera's StudioListener for an AudioListener within
        // its first frame.
        var camera = new GameObject("Main Camera", typeof(Camera), typeof(FMODUnity.StudioListener)) { tag = "MainCamera" };
        var audio = new DefaultAudioExtend();
        audio.Init(new GameObject("AudioRoot").transform, null, 0.4f);
        audio.MusicVolume = musicVolume;
        audio.PlayMusic(MusicClip, true, 0.5f);
        Frames(audio, 1);
        Assert.Null(camera.GetComponent<FMODUnity.StudioListener>());
        Assert.NotNull(camera.GetComponent<AudioListener>());
        AudioSource music = Source("_outer_inner");

        int first = audio.PlaySound(ClickClip, true, true);
        Frames(audio, 1);
        Assert.Equal(reduced, music.volume, 3);
        int second = audio.PlaySound(ClickClip, true, true);
        Frames(audio, 1);
        // The mutex stopped the first sound, so its player was free and took the second.
        Assert.Equal(2, Object.FindObjectsOfType<DefaultAudioBehaviour>().Length);
        // The first sound was already stopped by the mutex, so StopSound reports false. The music
        // stays lowered until the second sound stops.
        Assert.False(audio.StopSound(first));
        Assert.Equal(reduced, music.volume, 3);
        Assert.True(audio.StopSound(second));
        Assert.Equal(musicVolume, music.volume);
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void DefaultBackEndKeepsMusicOnItsOwnPlayerAndHonoursStopMuteAndPause()
    {
        var audio = new DefaultAudioExtend();
        audio.Init(new GameObject("AudioRoot").transform, null, 0.4f);
        // Stopped before its clip has loaded, the sound stays silent and its player free.
        audio.StopSound(audio.PlaySound(ClickClip, false, false));
        Frames(audio, 1);
        Assert.DoesNotContain(Object.FindObjectsOfType<AudioSource>(), s => s.isPlaying);

        // Muted before it starts, the music gets a player of its own, apart from a sound played in the same frame.
        audio.MusicMute = true;
        audio.PlayMusic(MusicClip, true, 0f);
        audio.PlaySound(ClickClip, false, false);
        Frames(audio, 1);
        Assert.True(Source("ui_click_common").isPlaying);
        AudioSource music = Source("_outer_inner");
        // Changing the sound volume, then pausing and stopping all sounds, leaves the music
        // playing, still at 0 because it is muted.
        audio.SoundVolume = 0.5f;
        audio.PauseAllSound(true);
        audio.StopAllSound();
        Assert.True(music.isPlaying);
        Assert.Equal(0f, music.volume);

        // The paused, then stopped player is reused: the sound still ends and the music comes back up.
        audio.MusicMute = false;
        audio.PlaySound(ClickClip, true, false);
        Frames(audio, 1);
        // The music volume is 1 here, so the reducing sound lowers it to 1 - 0.4 = 0.6, and it
        // returns to 1 once the sound ends within the next 20 frames.
        Assert.Equal(0.6f, music.volume, 3);
        Frames(audio, 20);
        Assert.Equal(1f, music.volume);

        // A sound that takes the stopped music's player keeps it: new music gets another.
        audio.PlaySound(ClickClip, true, false);
        audio.StopAllMusic();
        audio.PlaySound(MusicClip, false, false);
        Frames(audio, 20);
        audio.PlayMusic(MusicClip, true, 0f);
        Frames(audio, 1);
        audio.StopAllSound();
        // Some source is still playing after StopAllSound, so the new music got a player apart
        // from the sounds.
        Assert.Contains(Object.FindObjectsOfType<AudioSource>(), s => s.isPlaying);
    }

    [Fact]
    public void FmodMusicWaitsForItsDelayFollowsItsTargetAndStopsAtItsEndUnlessLooping()
    {
        var audio = new FmodAudioExtend();
        audio.Init(null, Banks(), 0.4f);
        Transform target = new GameObject("Target").transform;
        // The music is 3D on target, does not loop and waits 0.1 s before it starts. The target
        // moves after the call, and the event's position follows it once playing.
        int id = audio.PlayMusic3D(target, AudioEvents.SOuterInner, false, 0.1f);
        EventInstance music = Instances(AudioEvents.SOuterInner).Single();
        target.position = new Vector3(1f, 2f, 3f);
        Frames(audio, 5);
        // The music is still stopped after 5 frames and playing after 7, so the 0.1 s delay ends
        // within frames 6 and 7.
        Assert.Equal(PLAYBACK_STATE.STOPPED, State(music));
        Frames(audio, 2);
        Assert.Equal(PLAYBACK_STATE.PLAYING, State(music));
        music.get3DAttributes(out FMOD.ATTRIBUTES_3D at);
        Assert.Equal(3f, at.position.z);
        // 125 more frames pass the 2 s event, and without looping it stops. PauseMusic still finds
        // the id after that.
        Frames(audio, 125);
        Assert.Equal(PLAYBACK_STATE.STOPPED, State(music));
        Assert.True(audio.PauseMusic(id, true));
        audio.Release();
    }

    [Fact]
    public void FmodSoundsStopByIdAndByPathAndTheMusicComesBackWhenNoReducingSoundIsLeft()
    {
        var audio = new FmodAudioExtend();
        audio.Init(null, Banks(), 0.4f);
        audio.MusicVolume = 0.5f;
        audio.PlayMusic(AudioEvents.SOuterInner, true, 0f);
        EventInstance music = Instances(AudioEvents.SOuterInner).Single();
        int first = audio.PlaySound(AudioEvents.UUiClickCommon, true, false);
        int second = audio.PlaySound(AudioEvents.UUiClickCommon, true, false);
        // Two reducing clicks lower 0.5 to 0.1, and stopping one leaves the music lowered while
        // the other remains.
        Assert.Equal(0.1f, Volume(music), 3);
        Assert.True(audio.StopSound(first));
        Assert.Equal(0.1f, Volume(music), 3);

        // The mutex click stops the click still playing and leaves one instance. So
        // StopSound(second) fails, and the music goes back to 0.5.
        audio.PlaySound(AudioEvents.UUiClickCommon, false, true);
        Assert.Single(Instances(AudioEvents.UUiClickCommon));
        Assert.False(audio.StopSound(second));
        Assert.Equal(0.5f, Volume(music));
        // A Resources path is not an FMOD event, so PlaySound returns 0 and leaves the music
        // alone.
        Assert.Equal(0, audio.PlaySound(ClickClip, true, false));
        Assert.Equal(0.5f, Volume(music));
        audio.Release();
    }

    /// <summary>
    /// An empty subclass gives the test a singleton type that no other code creates.
    /// </summary>
    private class Manager : SingletonMonoBehaviour<Manager>
    {
    }

    [Fact]
    public void SingletonsAreMadeOnFirstReadAndAfreshAfterCleanInstance()
    {
        AudioHelper helper = Singleton<AudioHelper>.Instance;
        Assert.Same(helper, AudioHelper.Instance);
        helper.CleanInstance();
        Assert.NotSame(helper, AudioHelper.Instance);

        // The first read creates a GameObject named after the type. CleanInstance drops the
        // instance without destroying its object, so two Managers exist after the next read.
        Manager manager = Manager.Instance;
        Assert.Same(manager, Manager.Instance);
        Assert.Equal("Manager", manager.gameObject.name);
        manager.CleanInstance();
        Assert.NotSame(manager, Manager.Instance);
        Assert.Equal(2, Object.FindObjectsOfType<Manager>().Length);
        // Dropping the second instance too means a later read starts fresh.
        Manager.Instance.CleanInstance();
    }
}
