/*
 * Same one-shot sequence as bang_almaz, but worth 100 points and removed after two seconds.
 */
using UnityEngine;
using UnityEngine.UI;
public class bang_wood : MonoBehaviour
{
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
    void OnTriggerEnter(Collider m)
    {
        Debug.Log("внутри");
        if (trigger == 0)
        {
            // Blocks repeat entries in those two seconds from scoring again or decrementing
            // load.sunduk_count twice.
            trigger = 1;
            AudioSource audio = GetComponent<AudioSource>();
            if (load.setsound == 1)
            {
                audio.Stop();
                audio.PlayOneShot(bang_wood_sound);
            }
            load.score = load.score + 100;
            GameObject score = GameObject.Find("score");
            Text mytext = score.GetComponent<Text>();
            mytext.text = "" + load.score;
            load.sunduk_count--;
            Animator comanimator = gameObject.GetComponent<Animator>();
            comanimator.SetInteger("bang", 1);
            gameObject.GetComponentInChildren<ParticleSystem>().Play();
            Destroy(gameObject, 2f);
        }
    }
}
