/*
 * Scores this object once when any collider enters its trigger. It plays its clip if load.setsound
 * is 1, adds 200 to load.score and shows it in the object named score, and decrements
 * load.sunduk_count. It then sets the bang animator value, starts the child particles and destroys
 * the object after one second.
 */
using UnityEngine;
using UnityEngine.UI;
public class bang_almaz : MonoBehaviour
{
    /// <summary>
    /// Set to 1 on the first entry, so entries during the destroy delay add nothing.
    /// </summary>
    int trigger;
    public AudioClip bang_wood_sound;
    // Use this for initialization
    void Start()
    {
        trigger = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// The collider m is never inspected, so any entering object counts.
    /// </summary>
    void OnTriggerEnter(Collider m)
    {
        Debug.Log("внутри");
        if (trigger == 0)
        {
            trigger = 1;
            AudioSource audio = GetComponent<AudioSource>();
            if (load.setsound == 1)
            {
                audio.Stop();
                audio.PlayOneShot(bang_wood_sound);
            }
            load.score = load.score + 200;
            GameObject score = GameObject.Find("score");
            Text mytext = score.GetComponent<Text>();
            mytext.text = "" + load.score;
            load.sunduk_count--;
            Animator comanimator = gameObject.GetComponent<Animator>();
            comanimator.SetInteger("bang", 1);
            gameObject.GetComponentInChildren<ParticleSystem>().Play();
            Destroy(gameObject, 1f);
        }
    }
}
