using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// load and the scene are shared: xunit runs a class's tests one at a time.
public class JobTests
{
    Collider ball;

    public JobTests()
    {
        // Engine.scene is static, so without this Find would return objects left by earlier tests.
        Engine.scene.Clear();
        load.setsound = 1;
        // The freeze test reads this collider's AudioSource, and only its name sets it apart from
        // that test's cube.
        ball = new GameObject("ball(Clone)", typeof(Collider), typeof(AudioSource)).GetComponent<Collider>();
    }

    void Hit(GameObject target) => target.SendMessage("OnTriggerEnter", ball);

    [Fact]
    public void Orbit_turns_about_the_vertical_axis()
    {
        var moon = new GameObject("moon", typeof(Orbit));
        moon.transform.position = new Vector3(1, 0, 0);
        // One 9 s frame must turn (1, 0, 0) a quarter turn about the vertical axis to (0, 0, -1),
        // checked to four places.
        Engine.Frame(9f);
        Assert.Equal(0, moon.transform.position.x, 4);
        Assert.Equal(-1, moon.transform.position.z, 4);
    }

    /// <summary>
    /// Each row gives the points and removal delay for a chest type, and the third row repeats the
    /// wood chest with setsound 0.
    /// </summary>
    [Theory]
    [InlineData(typeof(bang_wood), 100, 2f, 1)]
    [InlineData(typeof(bang_almaz), 200, 1f, 1)]
    [InlineData(typeof(bang_wood), 100, 2f, 0)]
    public void Chest_scores_once_and_breaks(Type script, int points, float delay, int setsound)
    {
        new GameObject("score", typeof(Text));
        var chest = new GameObject("chest", script, typeof(AudioSource), typeof(Animator));
        new GameObject("particles", typeof(ParticleSystem)).transform.parent = chest.transform;
        // The script type is a parameter, so the clip field is set by reflection on its name.
        script.GetField("bang_wood_sound").SetValue(chest.GetComponent<MonoBehaviour>(), new AudioClip());
        Engine.Frame(0.1f);
        load.setsound = setsound;
        // With score 50, the wood rows expect a score of 150 and the text "150".
        load.score = 50;
        load.sunduk_count = 2;
        Hit(chest);
        // The second hit must change nothing: there is one score gain, and sunduk_count goes from
        // 2 to 1 only once.
        Hit(chest);
        Assert.Equal(50 + points, load.score);
        Assert.Equal("" + load.score, GameObject.Find("score").GetComponent<Text>().text);
        Assert.Equal(1, load.sunduk_count);
        Assert.Equal(1, chest.GetComponent<Animator>().GetInteger("bang"));
        Assert.True(chest.GetComponentInChildren<ParticleSystem>().isPlaying);
        // With sound off the hit still scores but plays no clip.
        Assert.Equal(setsound, chest.GetComponent<AudioSource>().played.Count);
        // For the wood chest, a 1.5 s frame stays 0.5 s short of its 2 s delay, and the next 1 s
        // frame passes it.
        Engine.Frame(delay - 0.5f);
        Assert.NotNull(GameObject.Find("chest"));
        Engine.Frame(1f);
        Assert.Null(GameObject.Find("chest"));
    }

    [Fact]
    public void Block_breaks_on_the_second_hit()
    {
        var block = new GameObject("block", typeof(delete_block), typeof(ParticleSystem), typeof(MeshRenderer), typeof(AudioSource), typeof(Animator));
        var script = block.GetComponent<delete_block>();
        var audio = block.GetComponent<AudioSource>();
        script.bang_sound = new AudioClip();
        script.del_block_sprite = new Texture();
        Engine.Frame(0.1f);
        Hit(block);
        Assert.Same(script.del_block_sprite, block.GetComponent<MeshRenderer>().material.mainTexture);
        Assert.True(block.GetComponent<ParticleSystem>().isPlaying);
        Assert.Empty(audio.played);
        Engine.Frame(2f);
        Assert.NotNull(GameObject.Find("block"));
        Hit(block);
        Assert.Equal(new[] { script.bang_sound }, audio.played);
        Assert.Equal(1, block.GetComponent<Animator>().GetInteger("block_del"));
        Engine.Frame(1f);
        Assert.Null(GameObject.Find("block"));
    }

    [Fact]
    public void End_zone_sounds_for_each_entry_and_removes_it()
    {
        var zone = new GameObject("zone", typeof(end_zone_trigger), typeof(AudioSource));
        var clip = zone.GetComponent<end_zone_trigger>().bang_wood_sound = new AudioClip();
        Hit(zone);
        Hit(zone);
        Assert.Equal(new[] { clip, clip }, zone.GetComponent<AudioSource>().played);
        Engine.Frame(1f);
        // The end zone must have removed the entering ball within one frame of 1 s.
        Assert.Null(GameObject.Find("ball(Clone)"));
    }

    [Fact]
    public void Freeze_sounds_only_for_balls()
    {
        var zone = new GameObject("zone", typeof(freeze));
        var stop = zone.GetComponent<freeze>().stop = new AudioClip();
        var cube = new GameObject("cube", typeof(Collider), typeof(AudioSource)).GetComponent<Collider>();
        Hit(zone);
        zone.SendMessage("OnTriggerEnter", cube);
        // The clip is recorded on the entering object's AudioSource, since the zone has none.
        Assert.Equal(new[] { stop }, ball.GetComponent<AudioSource>().played);
        Assert.Empty(cube.GetComponent<AudioSource>().played);
    }

    [Fact]
    public void Level_panel_state_resets_new_level()
    {
        var animator = new GameObject("new_level_panel", typeof(Animator)).GetComponent<Animator>();
        animator.SetInteger("new_level", 1);
        new new_lavel_panel().OnStateEnter(animator, default, 0);
        Assert.Equal(0, animator.GetInteger("new_level"));
        // Set back to 1 so the update callback is checked apart from the enter callback.
        animator.SetInteger("new_level", 1);
        new new_lavel_panel().OnStateUpdate(animator, default, 0);
        Assert.Equal(0, animator.GetInteger("new_level"));
    }
}
