/*
 * Block removed on its second trigger entry. Every entry plays particles and swaps in
 * del_block_sprite. The second entry also plays bang_sound when enabled, sets block_del and
 * destroys the block after one second.
 */
using UnityEngine;
public class delete_block : MonoBehaviour
{
    int trigger;
    public AudioClip bang_sound;
    public Texture del_block_sprite;
    // Use this for initialization
    void Start()
    {
        trigger = 2;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider m)
    {
        // Counts 2 then 1 then 0. Setting -1 at 0 means later entries reach -2 and below, never
        // rerunning removal.
        trigger = trigger - 1;
        gameObject.GetComponent<ParticleSystem>().Play();
        gameObject.GetComponent<MeshRenderer>().material.mainTexture = del_block_sprite;
        Debug.Log("внутри");
        if (trigger == 0)
        {
            trigger = -1;
            AudioSource audio = GetComponent<AudioSource>();
            if (load.setsound == 1)
            {
                audio.Stop();
                audio.PlayOneShot(bang_sound);
            }
            Animator comanimator = gameObject.GetComponent<Animator>();
            comanimator.SetInteger("block_del", 1);
            Destroy(gameObject, 1f);
        }
    }
}
