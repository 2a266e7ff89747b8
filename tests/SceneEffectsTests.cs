/*
 * Checks the scene-effect components by building GameObjects in code, stepping PlayerLoopRunner
 * frame by frame and reading back transforms, camera settings, RenderSettings, particle and
 * animator speeds, and shader globals. The camera tests share OrthoCamera's baseline of an
 * orthographic size of 5 at (0, 0, -10), and every camera assertion compares against those values.
 * The fracture tests build their fragments with Stones. Several tests first run an effect and then
 * check that the component lets go of the object once it ends, so later moves or calls are not
 * overwritten.
 */
using System.Linq;
using System.Reflection;
using CommonScript;
using FensaVio;
using Grass.Scripts;
using SpritesAnimation;
using UnityEngine;
using UnityEngine.Playables;
using VelteTia.Runtime.Features;
using Xunit;

public class SceneEffectsTests : SceneTest
{
    /// <summary>
    /// Vector2 and Vector3 arguments widen to Vector4 with zero extra components, so one helper
    /// compares every vector size by the length of the difference.
    /// </summary>
    private static void Near(Vector4 expected, Vector4 actual, float tolerance = 1e-4f)
    {
        Assert.True((expected - actual).magnitude <= tolerance, $"expected {expected}, got {actual}");
    }

    // ---- camera ----

    private static CameraControl OrthoCamera(out Camera camera)
    {
        // The camera sits at the root, so its localPosition equals its world position in the
        // assertions below.
        var go = new GameObject("Main Camera", typeof(Camera));
        camera = go.GetComponent<Camera>();
        camera.orthographic = true;
        camera.orthographicSize = 5f;
        go.transform.position = new Vector3(0f, 0f, -10f);
        return go.AddComponent<CameraControl>();
    }

    [Fact]
    public void ShakeMovesTheCameraWithinTheMagnitudeThenPutsItBack()
    {
        CameraControl control = OrthoCamera(out Camera camera);
        control.Shake(0.2f, 10f, 0.5f);

        var seen = new System.Collections.Generic.List<Vector3>();
        for (int i = 0; i < 25; i++)
        {
            PlayerLoopRunner.Step();
            seen.Add(camera.transform.localPosition);
        }
        PlayerLoopRunner.Run(10);

        // Every sampled frame must stay within 0.2 on x and y, the first Shake argument, while z
        // stays at -10.
        Assert.All(seen, p => Assert.True(Mathf.Abs(p.x) <= 0.2f && Mathf.Abs(p.y) <= 0.2f && p.z == -10f));
        // More than 10 distinct x values in 25 frames shows the camera really moves rather than
        // sitting still.
        Assert.True(seen.Select(p => p.x).Distinct().Count() > 10);
        // After 35 frames in all, the shake is over and the camera is exactly back at its start.
        Assert.Equal(new Vector3(0f, 0f, -10f), camera.transform.localPosition);

        // The shake ended by itself: the camera is free to move, and the next shake starts there.
        camera.transform.position = new Vector3(5f, 5f, -10f);
        // A step after moving the camera must leave it where it was put, so the finished shake no
        // longer writes the position.
        PlayerLoopRunner.Step();
        Assert.Equal(new Vector3(5f, 5f, -10f), camera.transform.localPosition);
        control.Shake(0.2f, 10f, 0.5f);
        PlayerLoopRunner.Step();
        Assert.NotEqual(new Vector3(5f, 5f, -10f), camera.transform.localPosition);
        PlayerLoopRunner.Run(35);
        // The second shake starts from (5, 5) and returns there, not to the first shake's origin.
        Assert.Equal(new Vector3(5f, 5f, -10f), camera.transform.localPosition);
    }

    [Fact]
    public void StretchZoomsAboutTheAnchorHoldsAndReturns()
    {
        CameraControl control = OrthoCamera(out Camera camera);
        var anchor = new Vector3(4f, 2f, 0f);
        // The anchor's viewport point before zooming is the reference that must hold on every
        // frame of the zoom.
        Vector3 onScreen = camera.WorldToViewportPoint(anchor);
        control.Stretch(0.5f, 1f, anchor, 0.5f);

        for (int i = 0; i < 29; i++)
        {
            PlayerLoopRunner.Step();
            // Keeping the anchor fixed on screen while the size changes means the camera pans in x
            // and y, but z must stay near -10.
            Near(new Vector2(onScreen.x, onScreen.y), (Vector2)camera.WorldToViewportPoint(anchor));
            Assert.InRange(camera.transform.position.z, -10.1f, -9.9f);
        }
        // The target size is 5 × 0.5 = 2.5, and after 29 frames it must already be below 2.7.
        Assert.True(camera.orthographicSize < 2.7f);

        PlayerLoopRunner.Run(15);
        // After the hold, the size sits exactly at 2.5.
        Assert.Equal(2.5f, camera.orthographicSize);
        for (int i = 0; i < 50; i++)
        {
            PlayerLoopRunner.Step();
            Assert.InRange(camera.transform.position.z, -10.1f, -9.9f);
            if (i == 19)
            {
                // Twenty frames into the return, the size must be between the zoomed and the
                // normal values, so the return is gradual.
                Assert.InRange(camera.orthographicSize, 2.6f, 4.9f);
            }
        }
        Assert.Equal(5f, camera.orthographicSize);
        Assert.Equal(new Vector3(0f, 0f, -10f), camera.transform.localPosition);

        // Once the stretch has ended, the camera can be moved freely again.
        camera.transform.position = new Vector3(1f, 1f, -10f);
        PlayerLoopRunner.Step();
        Assert.Equal(new Vector3(1f, 1f, -10f), camera.transform.localPosition);
    }

    [Fact]
    public void CallsDuringAnEffectAreIgnoredAndStopsRestore()
    {
        CameraControl control = OrthoCamera(out Camera camera);
        control.Shake(0.5f, 10f, 5f);
        // The Stretch call arrives while the shake runs, so it is ignored and the size stays 5.
        control.Stretch(0.5f, 1f, Vector3.zero);
        PlayerLoopRunner.Run(10);
        Assert.Equal(5f, camera.orthographicSize);

        // Stop ends the shake and puts the camera back at (0, 0, -10).
        control.Stop();
        PlayerLoopRunner.Run(5);
        Assert.Equal(new Vector3(0f, 0f, -10f), camera.transform.localPosition);

        control.Stretch(0.5f, 2f, new Vector3(3f, 0f, 0f));
        PlayerLoopRunner.Run(20);
        Assert.True(camera.orthographicSize < 5f);
        // StopStretch does not snap: the size needs further frames to get back to 5.
        control.StopStretch();
        PlayerLoopRunner.Run(60);
        Assert.Equal(5f, camera.orthographicSize);

        control.Stretch(0.5f, 2f, new Vector3(3f, 0f, 0f));
        PlayerLoopRunner.Run(20);
        control.Stop();
        // Stop, by contrast, restores the size at once, with no frame stepped.
        Assert.Equal(5f, camera.orthographicSize);
    }

    [Fact]
    public void StretchLeavesAPerspectiveCameraAlone()
    {
        CameraControl control = OrthoCamera(out Camera camera);
        // With a perspective camera, Stretch must change neither the size nor the position.
        camera.orthographic = false;
        control.Stretch(0.5f, 1f, new Vector3(3f, 1f, 0f));
        PlayerLoopRunner.Run(30);

        Assert.Equal(5f, camera.orthographicSize);
        Assert.Equal(new Vector3(0f, 0f, -10f), camera.transform.localPosition);

        // The ignored call leaves nothing pending, so a stretch made after switching back to
        // orthographic works as usual.
        camera.orthographic = true;
        control.Stretch(0.5f, 1f, new Vector3(3f, 1f, 0f));
        PlayerLoopRunner.Run(10);
        Assert.True(camera.orthographicSize < 5f);
    }

    [Fact]
    public void RenderCaptureGivesItsChildCameraAScreenSizedTextureUntilDestroyed()
    {
        var root = new GameObject("Capture");
        // Only the child camera gets the render texture, and it must match the screen size.
        var child = new GameObject("MainCamera2", typeof(Camera));
        child.transform.SetParent(root.transform);
        var capture = root.AddComponent<CameraRenderCapture>();
        Camera camera = child.GetComponent<Camera>();
        RenderTexture texture = capture._renderTexture;

        Assert.Same(texture, camera.targetTexture);
        Assert.Equal((Screen.width, Screen.height), (texture.width, texture.height));

        // Destroy takes effect at frame end, so two frames are run before checking that the target
        // is cleared and the texture destroyed.
        Object.Destroy(root);
        PlayerLoopRunner.Run(2);
        Assert.Null(camera.targetTexture);
        // The texture is compared with == null because Unity's equality reports destroyed objects
        // as null.
        Assert.True(texture == null);
    }

    // ---- fog, particles, timeline ----

    [Fact]
    public void FogFollowsTheConfigAndIsOffWithoutOne()
    {
        var config = ScriptableObject.CreateInstance<FogSettingSO>();
        config.fogColor = Color.red;
        config.fogMode = FogMode.Exponential;
        config.fogDensity = 0.05f;
        config.fogStartDistance = 10f;
        config.fogEndDistance = 90f;
        // The config values reach RenderSettings after one frame.
        new GameObject("Fog", typeof(FogSettingController)).GetComponent<FogSettingController>().fogSettingConfig = config;
        PlayerLoopRunner.Step();

        Assert.True(RenderSettings.fog);
        Assert.Equal((Color.red, FogMode.Exponential, 0.05f, 10f, 90f),
            (RenderSettings.fogColor, RenderSettings.fogMode, RenderSettings.fogDensity, RenderSettings.fogStartDistance, RenderSettings.fogEndDistance));

        // A controller with no config turns global fog off.
        new GameObject("NoFog", typeof(FogSettingController));
        PlayerLoopRunner.Step();
        Assert.False(RenderSettings.fog);
    }

    [Fact]
    public void ParticleSpeedReachesActiveParticlesAndAnimatorsOnly()
    {
        // The root has a ParticleSystem and an Animator, a child adds another ParticleSystem, and
        // an inactive child adds an Animator that must not change.
        var root = new GameObject("Effect", typeof(ParticleSystem), typeof(Animator));
        var child = new GameObject("Sparks", typeof(ParticleSystem));
        child.transform.SetParent(root.transform);
        var hidden = new GameObject("Hidden", typeof(Animator));
        hidden.transform.SetParent(root.transform);
        hidden.SetActive(false);
        var controller = root.AddComponent<ParticleSpeedController>();

        controller.ResetSpeed(2f);
        Assert.Equal(2f, root.GetComponent<ParticleSystem>().main.simulationSpeed);
        Assert.Equal(2f, root.GetComponent<Animator>().speed);
        Assert.Equal(2f, child.GetComponent<ParticleSystem>().main.simulationSpeed);
        Assert.Equal(1f, hidden.GetComponent<Animator>().speed);

        // The static call works on a GameObject alone and skips the inactive Animator too.
        ParticleSpeedController.SetObjectParticleSpeed(root, 0.5f);
        Assert.Equal(0.5f, child.GetComponent<ParticleSystem>().main.simulationSpeed);
        Assert.Equal(1f, hidden.GetComponent<Animator>().speed);
    }

    [Fact]
    public void ParticleListIsKeptUntilRebuiltOrCleared()
    {
        var root = new GameObject("Effect", typeof(ParticleSystem));
        var controller = root.AddComponent<ParticleSpeedController>();
        // Late is parented after the controller was added, so the list the controller holds does
        // not include it.
        var late = new GameObject("Late", typeof(ParticleSystem));
        late.transform.SetParent(root.transform);

        controller.ResetSpeed(3f);
        Assert.Equal(1f, late.GetComponent<ParticleSystem>().main.simulationSpeed);
        // Rebuilding the list picks up Late, and the next speed change reaches it.
        controller.ResetParticleList();
        controller.ResetSpeed(3f);
        Assert.Equal(3f, late.GetComponent<ParticleSystem>().main.simulationSpeed);
        controller.ClearList();
        controller.ResetSpeed(4f);
        // After ClearList, ResetSpeed(4) reaches nothing, so the root keeps 3.
        Assert.Equal(3f, root.GetComponent<ParticleSystem>().main.simulationSpeed);
    }

    [Fact]
    public void TimelineSpeedReachesTheRootPlayable()
    {
        var go = new GameObject("Timeline", typeof(PlayableDirector));
        // The object starts inactive so the private speed field can be set through reflection
        // before the component is enabled.
        go.SetActive(false);
        var changer = go.AddComponent<TimelineSpeedChanger>();
        FieldInfo speed = typeof(TimelineSpeedChanger).GetField("speed", BindingFlags.Instance | BindingFlags.NonPublic);
        speed.SetValue(changer, 2f);
        go.SetActive(true);
        Playable root = go.GetComponent<PlayableDirector>().playableGraph.GetRootPlayable(0);
        PlayerLoopRunner.Step();
        // The speed is applied to the graph's root playable after one frame.
        Assert.Equal(2.0, root.GetSpeed());

        // A new field value takes effect on the next frame, so the speed is read again as frames
        // pass.
        speed.SetValue(changer, 2.5f);
        PlayerLoopRunner.Step();
        Assert.Equal(2.5, root.GetSpeed());
    }

    // ---- position animation ----

    [Fact]
    public void PositionAnimationLoopsAlongTheShippedCurve()
    {
        var go = new GameObject("Bobber");
        go.transform.localPosition = new Vector3(1f, 0f, 0f);
        var anim = go.AddComponent<PositionAnimController>();
        // PositionAnimConfig is the shipped config loaded by name.
        anim.ReloadPosSOPath("PositionAnimConfig");
        anim.StartAnim();

        var ys = new float[10];
        for (int i = 0; i < ys.Length; i++)
        {
            PlayerLoopRunner.Step(0.25f);
            ys[i] = go.transform.localPosition.y;
        }

        // Sampled every 0.25 s, y rises to 2 at 1 s, falls to 0 at 2 s and starts again, so the
        // curve loops with a 2 s period.
        Assert.Equal(new[] { 0.3125f, 1f, 1.6875f, 2f, 1.6875f, 1f, 0.3125f, 0f, 0.3125f, 1f }, ys);
        // Only y follows the curve; the starting x of 1 is kept.
        Assert.Equal(1f, go.transform.localPosition.x);
    }

    [Fact]
    public void OneShotAnimationEndsAtItsStartAndSpeedScalesIt()
    {
        var go = new GameObject("Once");
        var anim = go.AddComponent<PositionAnimController>();
        anim._positionAnimSo = ScriptableObject.CreateInstance<PositionAnimSO>();
        anim._positionAnimSo.duration = 1f;
        anim._positionAnimSo.offset = new Vector3(4f, 0f, 0f);
        // The curve is linear from 0 to 1 over a duration of 1 s and moves by (4, 0, 0).
        anim._positionAnimSo.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f));
        anim.ResetSpeed(2f);
        anim.StartAnim();

        PlayerLoopRunner.Step(0.25f);
        // At speed 2, 0.25 s covers half the duration, so x = 0.5 × 4 = 2.
        Assert.Equal(2f, go.transform.localPosition.x);
        PlayerLoopRunner.Step(0.5f);
        // After 0.75 s in total, scaled time is 1.5 and past the end, so the one-shot stops back
        // at its start, x = 0.
        Assert.Equal(0f, go.transform.localPosition.x);

        anim.StartAnim();
        PlayerLoopRunner.Step(0.125f);
        go.SetActive(false);
        // Deactivating mid-run (scaled time 0.25, x = 1) puts the object back at its start.
        Assert.Equal(0f, go.transform.localPosition.x);
    }

    [Fact]
    public void AnimationWithoutAConfigDoesNotStart()
    {
        var go = new GameObject("Idle");
        var anim = go.AddComponent<PositionAnimController>();
        anim.StartAnim();
        PlayerLoopRunner.Run(3);
        Assert.Equal(Vector3.zero, go.transform.localPosition);
        // With no config, nothing moves and nothing is logged.
        Assert.Empty(Logged);
    }

    [Theory]
    [InlineData(0.25f, 0.15625f)]
    [InlineData(0.5f, 0.5f)]
    [InlineData(-1f, 0f)]
    [InlineData(3f, 1f)]
    public void UIAnimCurveIsEvaluatedBetweenKeysAndHeldOutside(float x, float expected)
    {
        var so = ScriptableObject.CreateInstance<UIAnimSO>();
        // Both keys have zero tangents, so the curve eases: at 0.25 it gives 3(0.25)² − 2(0.25)³ =
        // 0.15625, and outside 0 to 1 it holds the end values.
        so.animationCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
        Assert.Equal(expected, so.Evaluate(x), 5);
    }

    // ---- stone fracture ----

    private static StoneFractureEffect Stones(params Vector3[] positions)
    {
        var root = new GameObject("Stones");
        foreach (Vector3 p in positions)
        {
            new GameObject("Stone").transform.SetParent(root.transform);
            // The root stays at the origin, so each fragment's local position equals its world
            // position.
            root.transform.GetChild(root.transform.childCount - 1).localPosition = p;
        }
        return root.AddComponent<StoneFractureEffect>();
    }

    [Fact]
    public void FragmentsNearTheCartFlyShrinkHideAndReset()
    {
        // With the cart at the origin, the fragments at x = 1 and x = −1 are near it and the one
        // at x = 10 is not.
        StoneFractureEffect effect = Stones(new Vector3(1f, 0f, 0f), new Vector3(-1f, 0.5f, 0f), new Vector3(10f, 0f, 0f));
        Transform near = effect.transform.GetChild(0), far = effect.transform.GetChild(2);
        effect.SetMinecartTransform(new GameObject("Cart").transform);
        effect.StartFracture();

        PlayerLoopRunner.Run(10);
        // The near fragment flies up and away from the cart on +x and shrinks, and the fragment at
        // −1 flies toward −x.
        Assert.True(near.position.y > 0f && near.position.x > 1f);
        Assert.True(near.localScale.x < 1f && near.localScale.x > 0.1f);
        Assert.True(effect.transform.GetChild(1).position.x < -1f);

        PlayerLoopRunner.Run(30);
        Assert.False(near.gameObject.activeSelf);
        Assert.False(effect.transform.GetChild(1).gameObject.activeSelf);
        Assert.True(far.gameObject.activeSelf);
        // The far fragment is never activated, so it stays visible and in place.
        Assert.Equal(new Vector3(10f, 0f, 0f), far.localPosition);

        effect.ResetFracture();
        PlayerLoopRunner.Run(5);
        Assert.True(near.gameObject.activeSelf);
        // ResetFracture shows hidden fragments again at their recorded position and unit scale.
        Assert.Equal((new Vector3(1f, 0f, 0f), Vector3.one), (near.localPosition, near.localScale));
    }

    [Theory]
    [InlineData(1.5f, 0f, true)]
    [InlineData(0f, -0.5f, true)]
    [InlineData(0f, 1.5f, false)]
    [InlineData(3f, 0f, false)]
    public void FragmentsActivateWithinBothRanges(float x, float z, bool activates)
    {
        StoneFractureEffect effect = Stones(new Vector3(x, 0f, z));
        // With activationDirectionRange at 1, z = 1.5 is outside, and x = 3 is outside the
        // activation range left at its default.
        effect.activationDirectionRange = 1f;
        effect.SetMinecartTransform(new GameObject("Cart").transform);
        effect.StartFracture();
        PlayerLoopRunner.Run(3);

        Assert.Equal(activates, effect.transform.GetChild(0).position.y > 0f);
    }

    [Fact]
    public void NothingActivatesWithoutACartButLaunchedFragmentsKeepFlying()
    {
        StoneFractureEffect effect = Stones(new Vector3(1f, 0f, 0f), new Vector3(5f, 0f, 0f));
        Transform cart = new GameObject("Cart").transform;
        // Without a cart, no fragment is launched.
        effect.StartFracture();
        PlayerLoopRunner.Run(3);
        Assert.Equal(0f, effect.transform.GetChild(0).position.y);

        effect.SetMinecartTransform(cart);
        // One frame with the cart at the origin launches only the fragment at x = 1.
        PlayerLoopRunner.Step();
        effect.ClearMinecartTransform();
        cart.position = new Vector3(5f, 0f, 0f);
        PlayerLoopRunner.Run(3);
        // After the cart is cleared, the launched fragment keeps flying, but moving the cart next
        // to the fragment at x = 5 no longer activates it.
        Assert.True(effect.transform.GetChild(0).position.y > 0f);
        Assert.Equal(0f, effect.transform.GetChild(1).position.y);
    }

    [Fact]
    public void AFragmentReachingMinHeightIsHiddenAtIt()
    {
        StoneFractureEffect effect = Stones(new Vector3(1f, 0f, 0f));
        // With strong gravity the fragment drops below minHeight within a few frames.
        effect.minHeight = -0.01f;
        effect.gravityStrength = 100f;
        effect.fractureForce = 1f;
        effect.SetMinecartTransform(new GameObject("Cart").transform);
        effect.StartFracture();
        PlayerLoopRunner.Run(4);

        Transform stone = effect.transform.GetChild(0);
        Assert.False(stone.gameObject.activeSelf);
        Assert.Equal(-0.01f, stone.position.y, 5);
        // It is hidden at exactly minHeight while its scale is still above 0.5, so hiding comes
        // from the height and not from shrinking.
        Assert.True(stone.localScale.x > 0.5f);
    }

    [Fact]
    public void ResetReturnsToTheLastRecordedPose()
    {
        StoneFractureEffect effect = Stones(new Vector3(1f, 0f, 0f));
        Transform stone = effect.transform.GetChild(0);
        stone.localPosition = new Vector3(0f, 3f, 0f);
        // RecordInitialPositions takes the current local pose, (0, 3, 0), as the pose to reset to.
        effect.RecordInitialPositions();
        effect.SetMinecartTransform(new GameObject("Cart").transform);
        // The fragment is 3 units from the cart, so activationRange is raised to 5 to launch it.
        effect.activationRange = 5f;
        effect.StartFracture();
        PlayerLoopRunner.Run(10);
        Assert.NotEqual(new Vector3(0f, 3f, 0f), stone.localPosition);

        effect.ResetFracture();
        // ResetFracture restores the recorded pose at once, with no frame stepped.
        Assert.Equal(new Vector3(0f, 3f, 0f), stone.localPosition);
    }

    // ---- rotation lock, self-destroy, sprites, grass ----

    [Theory]
    [InlineData(true, false, 20f, 90f, 0f)]
    [InlineData(false, true, 10f, 90f, 30f)]
    public void LockRotationHoldsTheLockedAxes(bool lockAll, bool lockY, float x, float y, float z)
    {
        var go = new GameObject("Locked");
        go.transform.eulerAngles = new Vector3(10f, 20f, 30f);
        var lockRotation = go.AddComponent<LockRotation>();
        lockRotation.lockedRotation = new Vector3(20f, 90f, 0f);
        lockRotation.lockAll = lockAll;
        lockRotation.lockRotationY = lockY;
        PlayerLoopRunner.Step();

        // Euler angles come back through a quaternion, so the comparison allows 1e-3 degrees.
        Near(new Vector3(x, y, z), go.transform.eulerAngles, 1e-3f);
    }

    [Fact]
    public void OnStartDestroyRemovesItsObjectInTheFirstFrame()
    {
        var go = new GameObject("Once", typeof(OnStartDestroy));
        // Unity's equality reports a destroyed object as null, and Destroy called during the first
        // frame takes effect by its end.
        Assert.True(go != null);
        PlayerLoopRunner.Step();
        Assert.True(go == null);
    }

    [Fact]
    public void SpritesAnimationControlSetsTheGlobalsOnAwakeAndValidate()
    {
        var control = new GameObject("Sprites", typeof(SpritesAnimationControl)).GetComponent<SpritesAnimationControl>();
        // Awake sets both shader globals to 1.
        Assert.Equal((1f, 1f), (Shader.GetGlobalFloat("_SwingSpeed"), Shader.GetGlobalFloat("_DistortionStrength")));

        control.speed = 0.25f;
        control.distortion = 0.5f;
        // Changed fields reach the globals again through OnValidate.
        PlayerLoopRunner.SendToAll("OnValidate");
        Assert.Equal((0.25f, 0.5f), (Shader.GetGlobalFloat("_SwingSpeed"), Shader.GetGlobalFloat("_DistortionStrength")));
    }

    [Fact]
    public void GrassSpritesCarryTheManagersDataUntilDisabled()
    {
        var manager = new GameObject("Grass", typeof(GrassManager)).GetComponent<GrassManager>();
        manager.cellSize = 0.5f;
        var parent = new GameObject("Field");
        var blade = new GameObject("Blade", typeof(SpriteRenderer));
        blade.transform.SetParent(parent.transform);
        // The blade sits under a parent scaled (1, 2, 1), and Other has no parent.
        parent.transform.localScale = new Vector3(1f, 2f, 1f);
        blade.AddComponent<GrassCtrlSprite>().centerOffset = 0.25f;
        var other = new GameObject("Other", typeof(SpriteRenderer), typeof(GrassCtrlSprite));
        Assert.True(Shader.IsKeywordEnabled("enable_animation"));
        // Adding the sprites turns on the shader keyword and registers them with the manager in
        // creation order.
        Assert.Equal(new[] { blade, other }, manager.grassObj);

        manager.frequency = 2f;
        manager.Apply();
        var renderer = blade.GetComponent<SpriteRenderer>();
        Color c = renderer.color;
        // Apply writes per-sprite values into the sprite colour channels and the sorting order,
        // and writes the cell size to a shader global.
        Assert.Equal(0.02f, c.r, 5);
        Assert.InRange(c.g, 0f, 0.35f);
        Assert.InRange(c.b, 0.005f, 0.02f);
        Assert.Equal(0.5f, c.a, 5);
        Assert.Equal(500, renderer.sortingOrder);
        Assert.Equal(0.5f, Shader.GetGlobalFloat("_CellSize"));

        other.SetActive(false);
        manager.frequency = 3f;
        manager.Apply();
        // The inactive sprite is dropped from grassObj, and the earlier red channel it holds stays
        // as it was.
        Assert.Equal(0.02f, other.GetComponent<SpriteRenderer>().color.r, 5);
        Assert.Equal(new[] { blade }, manager.grassObj);

        manager.enabled = false;
        // Disabling the manager turns the keyword off.
        Assert.False(Shader.IsKeywordEnabled("enable_animation"));
    }

    // ---- SDF shapes ----

    [Fact]
    public void SdfControllerPushesPlacedShapesToTheShaderGlobals()
    {
        var sdf = new GameObject("Sdf", typeof(Sdf7ShapeController)).GetComponent<Sdf7ShapeController>();
        sdf.CreateBoxShape();
        GameObject box2 = sdf.CreateBoxShape();
        box2.transform.position = new Vector3(4f, 1f, -2f);
        sdf.CreateCircleShape().transform.position = new Vector3(-3f, 0f, 6f);
        PlayerLoopRunner.Step();

        // Boxes are named by the slot they fill, in creation order.
        Assert.Equal(new[] { "Box_1", "Box_2" }, new[] { sdf.box1.name, sdf.box2.name });
        Assert.Equal(3, sdf.GetAssignedShapeCount());
        // Each global packs one value per box slot into x, y and z: the centres of box1 and box2
        // are 0 and 4 on x, and 0 and −2 on z.
        Near(new Vector4(0f, 4f, 0f, 0f), Shader.GetGlobalVector("_SdfBoxCenterX_A"));
        Near(new Vector4(0f, -2f, 0f, 0f), Shader.GetGlobalVector("_SdfBoxCenterZ_A"));
        // Filled slots have a half-size of 10 and empty slots hold 99999, so the whole second
        // group of boxes reads 99999.
        Near(new Vector4(10f, 10f, 99999f, 0f), Shader.GetGlobalVector("_SdfBoxHalfX_A"));
        Near(new Vector4(99999f, 99999f, 99999f, 0f), Shader.GetGlobalVector("_SdfBoxHalfZ_B"));
        Near(new Vector4(1f, 1f, 1f, 0f), Shader.GetGlobalVector("_SdfBoxDensity_A"));
        Near(new Vector4(-3f, 6f, 20f, 0f), Shader.GetGlobalVector("_SdfCircle7S"));
        Near(new Vector4(-5f, 5f, 0f, 0f), Shader.GetGlobalVector("_FogSdfTransitionParams7S"));

        sdf.box1.transform.position = new Vector3(7f, 0f, 0f);
        sdf.box2.density = 0.5f;
        PlayerLoopRunner.Step();
        // Moving a shape or changing its density reaches the globals on the next frame without
        // MarkDirty.
        Near(new Vector4(7f, 4f, 0f, 0f), Shader.GetGlobalVector("_SdfBoxCenterX_A"));
        Near(new Vector4(1f, 0.5f, 1f, 0f), Shader.GetGlobalVector("_SdfBoxDensity_A"));
    }

    [Fact]
    public void SdfSlotsFillInOrderAndRefuseBeyondSevenShapes()
    {
        var sdf = new GameObject("Sdf", typeof(Sdf7ShapeController)).GetComponent<Sdf7ShapeController>();
        sdf.CreateAllShapes();
        Assert.Equal(7, sdf.GetAssignedShapeCount());
        // Once all seven slots are filled, each further create returns null and logs one warning.
        Assert.Null(sdf.CreateBoxShape());
        Assert.Null(sdf.CreateCircleShape());
        Assert.Equal(2, Logged.Count(l => l.type == LogType.Warning));

        sdf.box1 = sdf.box2 = null;
        sdf.circle = null;
        // AutoAssignChildShapes fills the cleared fields again from the existing children, matched
        // by name.
        sdf.AutoAssignChildShapes();
        Assert.Equal(new[] { "Box_1", "Box_2", "Circle" }, new[] { sdf.box1.name, sdf.box2.name, sdf.circle.name });
    }

    [Fact]
    public void AnEmptiedSlotReachesTheShaderOnlyAfterMarkDirty()
    {
        var sdf = new GameObject("Sdf", typeof(Sdf7ShapeController)).GetComponent<Sdf7ShapeController>();
        sdf.CreateBoxShape();
        PlayerLoopRunner.Step();
        sdf.box1 = null;
        PlayerLoopRunner.Step();
        // Setting a slot field to null is not noticed by itself, so the old value of 10 stays in
        // the shader.
        Assert.Equal(10f, Shader.GetGlobalVector("_SdfBoxHalfX_A").x);

        sdf.MarkDirty();
        PlayerLoopRunner.Step();
        // After MarkDirty, the next frame writes the empty-slot value, 99999.
        Assert.Equal(99999f, Shader.GetGlobalVector("_SdfBoxHalfX_A").x);
    }
}
