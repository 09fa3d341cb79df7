/*
 * When an object whose name contains "ball" enters the trigger, this plays the stop clip through
 * that ball's own AudioSource if load.setsound is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class freeze : MonoBehaviour {
    public AudioClip stop;
    public Text Text1;
    public Text Text2;
    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
    void OnTriggerEnter(Collider m)
    {
        // IndexOf gives -1 when the text is absent. It is case-sensitive and matches anywhere in
        // the name.
        int position = m.gameObject.name.IndexOf("ball");
        if (position != -1) {
            AudioSource audio = m.GetComponent<AudioSource>();
            if (load.setsound == 1)
            {
                audio.Stop();
                audio.PlayOneShot(stop);
            }
            Rigidbody rb = m.gameObject.GetComponent<Rigidbody>();
        }
    }
}
