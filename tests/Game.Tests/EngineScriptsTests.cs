using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts the engine drives (003, 002): each is added to a GameObject on the engine stand-in
// and run for some frames.
public class EngineScriptsTests
{
    public EngineScriptsTests()
    {
        // xUnit builds a new instance for each test, so every test starts from a freshly reset
        // engine.
        Engine.Reset();
    }

    static void RunSeconds(float seconds)
    {
        // The frame count is rounded up, so any leftover fraction of a frame still runs as one
        // whole frame and at least the requested time passes.
        Engine.Run(Mathf.CeilToInt(seconds / Engine.FrameTime));
    }

    // An inactive object, so fields are set before Awake runs on activation.
    static T Inactive<T>(string name, out GameObject go) where T : Component
    {
        go = new GameObject(name);
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    [Fact]
    public void Cameras_follow_and_look_at_their_targets()
    {
        GameObject target = new GameObject("hero");
        target.transform.position = new Vector3(10f, 0f, 0f);
        SmoothFollow follow = new GameObject("follow_camera").AddComponent<SmoothFollow>();
        follow.target = target.transform;
        follow.heightDamping = 2f;
        RunSeconds(3f);
        // The target sits at x = 10. The follow camera should end level with it on x, 4 units
        // behind it on z, and between 1.3 and 1.5 high.
        Assert.Equal(new Vector3(10f, 0f, -4f).x, follow.transform.position.x, 2);
        Assert.Equal(-4f, follow.transform.position.z, 2);
        Assert.InRange(follow.transform.position.y, 1.3f, 1.5f);

        GameObject mainCamera;
        // The camera is added while the object is inactive, so it already exists when activation
        // runs the look-at script's Awake.
        MainCameraLookAt look = Inactive<MainCameraLookAt>("main_camera", out mainCamera);
        mainCamera.AddComponent<Camera>().fieldOfView = 60f;
        mainCamera.SetActive(true);
        look.SetLookAtTarget(target);
        RunSeconds(4f);
        // Over 4 s the field of view should narrow from 60 to between 10 and 11. Because the
        // target lies along +x from the origin, the camera's yaw should settle near 90 degrees.
        Assert.InRange(look.mCamera.fieldOfView, 10f, 11f);
        Assert.InRange(look.transform.eulerAngles.y, 80f, 100f);

        Camera battle = new GameObject("battle_camera").AddComponent<Camera>();
        CameraLookAt direct = new GameObject("direct_camera").AddComponent<CameraLookAt>();
        // The script should deactivate its own object as soon as it is added, before SetStart is
        // called.
        Assert.False(direct.gameObject.activeSelf);
        direct.SetStart(target, true);
        Engine.Frame();
        // One frame after SetStart, the other camera is switched off and the direct camera sits at
        // height 2.5. Finished then reverses both.
        Assert.False(battle.gameObject.activeSelf);
        Assert.Equal(2.5f, direct.transform.position.y, 3);
        direct.Finished();
        Assert.True(battle.gameObject.activeSelf);
        Assert.False(direct.gameObject.activeSelf);

        Camera culled = new GameObject("ui_camera").AddComponent<Camera>();
        culled.cullingMask = 0x30;
        CameraCulling culling = culled.gameObject.AddComponent<CameraCulling>();
        culling.SetCameraVisible(false);
        // Hiding the camera clears the whole mask. Showing it again must restore the previous
        // 0x30, so the script has to keep the old value.
        Assert.Equal(0, culled.cullingMask);
        culling.SetCameraVisible(true);
        Assert.Equal(0x30, culled.cullingMask);
    }

    [Fact]
    public void Material_and_transform_effects_change_over_the_frames()
    {
        GameObject tile;
        EffectSequence sequence = Inactive<EffectSequence>("tile", out tile);
        sequence.Tiles = new Vector2(4, 2);
        sequence.SelectedTile = new Vector2(3, 1);
        sequence.TextureOffsetMoveSpeed = new Vector2(0.25f, 0f);
        tile.SetActive(true);
        Material material = tile.GetComponent<Renderer>().material;
        // With a 4 by 2 grid, each tile is 1/4 wide and 1/2 tall.
        Assert.Equal(new Vector2(0.25f, 0.5f), material.mainTextureScale);
        Assert.Equal(0.5f, material.mainTextureOffset.x, 3);
        RunSeconds(1f);
        // At 0.25 per second the x offset rises from 0.5 to about 0.75 after 1 s. After another
        // 1.4 s it reaches about 1.1, and the range on the next assertion expects it to have
        // wrapped back to about 0.1.
        Assert.InRange(material.mainTextureOffset.x, 0.74f, 0.77f);
        RunSeconds(1.4f);
        Assert.InRange(material.mainTextureOffset.x, 0.05f, 0.15f);

        Rotate rotate = new GameObject("spinner").AddComponent<Rotate>();
        rotate.axis = Vector3.up;
        rotate.rate = 90f;
        RunSeconds(1f);
        // A rate of 90 per second about the up axis should turn the object about 90 degrees in one
        // second.
        Assert.InRange(rotate.transform.eulerAngles.y, 88f, 94f);

        Light light = new GameObject("torch").AddComponent<Light>();
        light.gameObject.AddComponent<LightFlicker>();
        HashSet<float> seen = new HashSet<float>();
        for (int i = 0; i < 10; i++) { Engine.Frame(); seen.Add(light.intensity); Assert.InRange(light.intensity, 1.5f, 1.85f); }
        // The intensity must stay between 1.5 and 1.85 and take more than five distinct values
        // over ten frames, so it has to change almost every frame.
        Assert.True(seen.Count > 5);

        AnimatedGlowValue glow = new GameObject("glow").AddComponent<AnimatedGlowValue>();
        glow.gameObject.AddComponent<MeshRenderer>();
        RunSeconds(0.5f);
        Vector2 offset = glow.GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_flowTex");
        // The renderer is added after the script. The expected offset and scale are read from its
        // shared material's _flowTex texture.
        Assert.InRange(offset.y, -0.6f, 0.1f);
        Assert.Equal(new Vector2(0.7f, 0.7f), glow.GetComponent<Renderer>().sharedMaterial.GetTextureScale("_flowTex"));

        GameObject shaken;
        MMVibration vibration = Inactive<MMVibration>("shaken", out shaken);
        shaken.transform.localPosition = new Vector3(1f, 2f, 3f);
        vibration.VibrationDataList.Add(new VibrationData { NumberOfShakes = 2, ShakeSpeed = 60f });
        shaken.SetActive(true);
        Engine.Frame();
        // The object has moved off its starting local position after one frame and is back on it
        // exactly once the two shakes end.
        Assert.NotEqual(new Vector3(1f, 2f, 3f), shaken.transform.localPosition);
        RunSeconds(1f);
        Assert.Equal(new Vector3(1f, 2f, 3f), shaken.transform.localPosition);
    }

    [Fact]
    public void The_cubemap_renders_every_face_at_start_then_one_face_a_frame()
    {
        RenderCubemaptexture render = new GameObject("probe").AddComponent<RenderCubemaptexture>();
        render.cam = render.gameObject.AddComponent<Camera>();
        render.cube = new Cubemap(render.cubemapSize);
        render.oneFacePerFrame = true;
        Engine.Frame();
        Assert.Equal(128, render.cube.width);
        int[] afterStart = (int[])render.cube.renderedFaces.Clone();
        // Start renders all six faces, and the first frame may add one more render to a face, so
        // each count is 1 or 2.
        Assert.All(afterStart, n => Assert.InRange(n, 1, 2));
        Engine.Run(6);
        // Over the next six frames each face is rendered exactly once more, one face per frame in
        // turn.
        for (int face = 0; face < 6; face++) Assert.Equal(afterStart[face] + 1, render.cube.renderedFaces[face]);
    }

    [Fact]
    public void Particle_helpers_stop_or_destroy_their_objects_when_the_particles_end()
    {
        GameObject burst;
        ParticleSystem particles = Inactive<ParticleSystem>("burst", out burst);
        particles.duration = 1f;
        particles.startLifetime = 0.5f;
        burst.AddComponent<CFX_AutoDestructShuriken>();
        burst.SetActive(true);
        RunSeconds(1f);
        // With a 1 s duration and a 0.5 s lifetime, the object is still there at 1 s and gone by
        // 2.2 s. The null check relies on destroyed objects comparing equal to null, as in Unity.
        Assert.True(burst != null);
        RunSeconds(1.2f);
        Assert.True(burst == null);

        GameObject glowing;
        ParticleSystem looped = Inactive<ParticleSystem>("looped", out glowing);
        looped.loop = true;
        looped.startLifetime = 0.2f;
        glowing.AddComponent<CFX3_AutoStopLoopedEffect>().effectDuration = 1f;
        CFX_AutoDestructShuriken onlyOff = glowing.AddComponent<CFX_AutoDestructShuriken>();
        onlyOff.OnlyDeactivate = true;
        glowing.SetActive(true);
        RunSeconds(0.9f);
        // The looping system keeps playing until effectDuration runs out at 1 s. Its 0.2 s
        // particles are dead by 1.9 s, and OnlyDeactivate turns the object off instead of
        // destroying it.
        Assert.True(looped.isPlaying);
        RunSeconds(1f);
        Assert.False(looped.IsAlive(true));
        Assert.False(glowing.activeSelf);

        GameObject holder = new GameObject("holder");
        holder.AddComponent<CFX_AutodestructWhenNoChildren>();
        GameObject child = new GameObject("child");
        child.transform.parent = holder.transform;
        Engine.Frame();
        Assert.True(holder != null);
        Object.Destroy(child);
        // Two frames let the child's destruction take effect and let the holder see that it has no
        // children left.
        Engine.Run(2);
        Assert.True(holder == null);
    }

    [Fact]
    public void Game_speed_steps_and_stops_change_the_time_scale()
    {
        TickCountHelper tick = new TickCountHelper();
        Assert.Equal(2f, tick.SetTimeScale(TickCountHelper.E_TIMESCALER.TSL_SPEED2));
        Assert.Equal(2f, Time.timeScale);
        tick.SetTimeStopped(true);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(tick.GetTimeStopped());
        tick.SetTimeStopped(false);
        // Resuming from a stop restores the scale that was in effect before, here 2.
        Assert.Equal(2f, Time.timeScale);
        OptionSelect_ChangeSpeed2Param.SPEED2PARAM = 3f;
        // A non-zero SPEED2PARAM replaces the value of the fastest step, and 0 falls back to 4.
        Assert.Equal(3f, tick.SetTimeScale(TickCountHelper.E_TIMESCALER.TSL_SPEED4));
        OptionSelect_ChangeSpeed2Param.SPEED2PARAM = 0f;
        Assert.Equal(4f, tick.SetTimeScale(TickCountHelper.E_TIMESCALER.TSL_SPEED4));

        PersistantFromLobby lobby = SingletonFactory<PersistantFromLobby>.Ins();
        lobby.mGameSpeed = TickCountHelper.E_TIMESCALER.TSL_SPEED2;
        lobby.canUse4xSpeed = false;
        // From double speed, the toggle returns to normal speed unless 4x is allowed, in which
        // case it goes on to the fastest step.
        Assert.Equal(TickCountHelper.E_TIMESCALER.TSL_SPEED1, tick.GetNextToggleGameSpeed());
        lobby.canUse4xSpeed = true;
        Assert.Equal(TickCountHelper.E_TIMESCALER.TSL_SPEED4, tick.GetNextToggleGameSpeed());
        lobby.mGameSpeed = TickCountHelper.E_TIMESCALER.TSL_SPEED1;
        // Resets the shared lobby speed and the time scale, so later tests start at normal speed.
        tick.SetTimeScale(TickCountHelper.E_TIMESCALER.TSL_BASE_SPEED);
    }

    [Fact]
    public void The_coroutine_timer_calls_back_after_time_frames_or_a_condition_and_cancels()
    {
        CoroutineTimer timer = CoroutineTimer.Ins();
        List<string> calls = new List<string>();
        bool ready = false;
        timer.AddCoroutineAfterTimer(1f, () => calls.Add("timer"));
        timer.AddCoroutineAfterFrame(() => calls.Add("frame"));
        timer.AddCoroutineAfterUpdate(() => calls.Add("update"));
        timer.CoroutineConditionCheck(() => ready, 0.1f, () => calls.Add("condition"));
        Engine.Frame();
        // The first frame runs the after-update callback before the end-of-frame one. The 1 s
        // timer and the unmet condition have not fired yet.
        Assert.Equal(new[] { "update", "frame" }, calls);
        RunSeconds(1f);
        Assert.Equal(new[] { "update", "frame", "timer" }, calls);
        ready = true;
        RunSeconds(0.2f);
        // The condition is polled every 0.1 s, so it fires within 0.2 s of becoming true.
        Assert.Equal("condition", calls[3]);

        timer.AddCoroutineAfterTimer(0.5f, () => calls.Add("cancelled"));
        timer.CancelAllTimer();
        RunSeconds(1f);
        // Cancelling drops the pending 0.5 s timer, so no fifth call arrives.
        Assert.Equal(4, calls.Count);
    }

    static List<AudioComponent> Playing()
    {
        // Reads the private list of components that are currently playing.
        return (List<AudioComponent>)typeof(SoundHelper).GetField("mCurrentPlayAudioComponent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(SoundHelper.Ins());
    }

    [Fact]
    public void Sounds_play_loop_pause_resume_and_stop_through_the_pooled_components()
    {
        SoundHelper sound = SoundHelper.Ins();
        ((Queue<AudioComponent>)typeof(SoundHelper).GetField("mAudioComponentQueue", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sound)).Clear();
        // Empties the private pool and the playing list so components left from earlier tests
        // cannot be counted. CreateAudioComponent then refills the pool.
        Playing().Clear();
        sound.CreateAudioComponent();
        sound.IsMute = false;

        sound.PlaySound("Sound/UI/Button_click");
        AudioSource once = Assert.Single(Playing()).GetComponent<AudioSource>();
        Engine.Frame();
        Assert.True(once.isPlaying);
        Assert.False(once.loop);
        RunSeconds(1.7f);
        // After 1.7 s the one-shot clip has ended and its component has left the playing list.
        Assert.Empty(Playing());

        sound.PlayLoopSound("Sound/UI/Button_click");
        AudioSource looped = Assert.Single(Playing()).GetComponent<AudioSource>();
        RunSeconds(2f);
        Assert.True(looped.isPlaying);
        sound.AllSoundPause();
        Assert.False(looped.isPlaying);
        Assert.True(looped.mute);
        sound.AllSoundResume();
        Assert.True(looped.isPlaying);
        Assert.False(looped.mute);
        sound.StopLoopClip();
        Assert.False(looped.isPlaying);
        Engine.Frame();
        // StopLoopClip stops the source at once, but the component leaves the playing list only on
        // the following frame.
        Assert.Empty(Playing());

        sound.IsMute = true;
        sound.PlaySound("Sound/UI/Button_click");
        // While muted, PlaySound takes no component from the pool.
        Assert.Empty(Playing());
        sound.IsMute = false;
    }

    [Fact]
    public void The_test_scene_scripts_set_the_dying_animation_and_their_paths()
    {
        GameObject hero = new GameObject("hero");
        Animator animator = hero.AddComponent<Animator>();
        hero.AddComponent<TestScript>();
        RunSeconds(1.9f);
        Assert.False(animator.GetBool("Dying"));
        RunSeconds(0.2f);
        // The Dying flag switches on between 1.9 s and 2.1 s.
        Assert.True(animator.GetBool("Dying"));

        SerializationTest serialization = new GameObject("serialization").AddComponent<SerializationTest>();
        Engine.Frame();
        FieldInfo path = typeof(SerializationTest).GetField("xmlfilePath", BindingFlags.Instance | BindingFlags.NonPublic);
        // After the first frame the private path should be the persistent data folder joined with
        // serializeTest.xml.
        Assert.Equal(Application.persistentDataPath + "/serializeTest.xml", path.GetValue(serialization));
    }
}
