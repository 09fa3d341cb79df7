using System;
using UnityEngine;
using UnityEngine.UI;

// The engine's part: the level, the ball's collisions and the frames.
var clip = new AudioClip();
new GameObject("score", typeof(Text));
var panel = new GameObject("new_level_panel", typeof(Animator)).GetComponent<Animator>();
var moon = new GameObject("moon", typeof(Orbit));
moon.transform.position = new Vector3(5, 0, 0);
var wood = new GameObject("wood_chest", typeof(bang_wood), typeof(AudioSource), typeof(Animator));
var almaz = new GameObject("diamond_chest", typeof(bang_almaz), typeof(AudioSource), typeof(Animator));
// Parenting puts each particle object where GetComponentInChildren looks for the chest.
new GameObject("sparks", typeof(ParticleSystem)).transform.parent = wood.transform;
new GameObject("shine", typeof(ParticleSystem)).transform.parent = almaz.transform;
wood.GetComponent<bang_wood>().bang_wood_sound = almaz.GetComponent<bang_almaz>().bang_wood_sound = clip;
// Matches the two chests in this scene.
load.sunduk_count = 2;
var block = new GameObject("block", typeof(delete_block), typeof(ParticleSystem), typeof(MeshRenderer), typeof(AudioSource), typeof(Animator));
block.GetComponent<delete_block>().bang_sound = clip;
block.GetComponent<delete_block>().del_block_sprite = new Texture();
var end = new GameObject("end_zone", typeof(end_zone_trigger), typeof(AudioSource));
end.GetComponent<end_zone_trigger>().bang_wood_sound = clip;
var cold = new GameObject("freeze_zone", typeof(freeze));
cold.GetComponent<freeze>().stop = clip;
var ball = new GameObject("ball(Clone)", typeof(Collider), typeof(AudioSource), typeof(Rigidbody)).GetComponent<Collider>();

Engine.Frame(0.1f);
// The block gets two hits, because the tests break it only on the second.
foreach (var target in new[] { wood, almaz, block, block, cold, end })
    target.SendMessage("OnTriggerEnter", ball);
// Engine.Frame never calls animator state callbacks, so they are called directly.
var state = new new_lavel_panel();
state.OnStateEnter(panel, default, 0);
state.OnStateUpdate(panel, default, 0);
// Thirty frames of 0.1 s add 3 s, which is longer than the chests' removal delays in the tests.
for (int i = 0; i < 30; i++)
    Engine.Frame(0.1f);

var p = moon.transform.position;
Console.WriteLine($"score {GameObject.Find("score").GetComponent<Text>().text}, chests left {load.sunduk_count}, new_level {panel.GetInteger("new_level")}");
Console.WriteLine($"orbiting object at ({p.x:F2}, {p.y:F2}, {p.z:F2})");
foreach (var name in new[] { "wood_chest", "diamond_chest", "block", "ball(Clone)" })
    Console.WriteLine(name + (GameObject.Find(name) == null ? " gone" : " still there"));
