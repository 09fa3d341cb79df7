/*
 * Plays a clip when sound is on and destroys whatever enters the trigger one second later.
 */
using UnityEngine;

public class end_zone_trigger : MonoBehaviour {
    public AudioClip bang_wood_sound;
    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
    void OnTriggerEnter(Collider m)
    {
        AudioSource audio = GetComponent<AudioSource>();
        if (load.setsound == 1)
        {
            audio.Stop();
            audio.PlayOneShot(bang_wood_sound);
        }
        // Any exception from Destroy is swallowed.
        try
        {
            Destroy(m.gameObject, 1f);
        }
        catch { }
    }
}
