/*
 * Replays "atcdragon" on each frame that any of thirteen assigned transforms is closer than 5
 * units, and reacts to two health sliders. HPLegend at 0 or below mutes the source and destroys
 * this object; HPFuture at 0 or below starts the looping win clip at full volume and plays
 * "windragon". playSound loads the clip from Resources and restarts the source only if it is
 * stopped or holds another clip. The AudioSource added in Start stays silent until the HPFuture
 * branch first calls playSound.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;

public class minotaur_attack : MonoBehaviour
{
    public Slider HPFuture;
    public Slider HPLegend;
    public int currentHPFuture;
    public int currentHPLegend;
    public int startingHPFuture = 100;
    public int startingHPLegend = 100;
    public Transform akai;
    public Transform alucard;
    public Transform argus;
    public Transform eudora;
    public Transform fanny;
    public Transform gusion;
    public Transform hayabusa;
    public Transform karina;

    public Transform moskov;
    public Transform saber;
    public Transform sun;
    public Transform tigreal;
    public Transform zilong;


    /// <summary>
    /// Static, so all minotaur_attack instances share one Animator, set by the Start that ran last.
    /// </summary>
    private static Animator anim;


    public AudioSource soundTarget;
    public AudioClip clipTarget;

    private AudioSource[] allAudioSources;

    void StopAllAudio()
    {
        // Stops all AudioSources on active objects in the scene, not only the one this component
        // added.
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audioS in allAudioSources)
        {
            audioS.Stop();
        }
    }

    void playSound(string x)
    {
        // The as cast yields null when nothing at that Resources path is an AudioClip.
        clipTarget = Resources.Load(x) as AudioClip;
        // A clip already playing goes on.
        if (soundTarget.isPlaying && soundTarget.clip == clipTarget)
        {
            return;
        }
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        // Starts muted; the only caller sets volume to 1 right after.
        soundTarget.volume = 0.0f;
        soundTarget.Play();

    }
    void Awake()
    {
        // Awake runs before Start, so both current HP fields are set to their starting values
        // before the first frame.
        currentHPLegend = startingHPLegend;
        currentHPFuture = startingHPFuture;
    }
    void Start()
    {
        // Created at runtime, so any Inspector value of soundTarget is replaced; volume 0 keeps it
        // silent until the win branch.
        soundTarget = gameObject.AddComponent<AudioSource>();
        soundTarget.volume = 0.0f;

        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Only the near side is tested: a transform at 5 units or farther does nothing here, and
        // an unassigned (null) one is skipped.
        if (akai != null && Vector3.Distance(akai.position, transform.position) < 5)
        {

            anim.Play("atcdragon");
        }

        if (alucard != null && Vector3.Distance(alucard.position, transform.position) < 5)
        {

            anim.Play("atcdragon");
        }

        if (argus != null && Vector3.Distance(argus.position, transform.position) < 5)
        {

            anim.Play("atcdragon");
        }

        if (eudora != null && Vector3.Distance(eudora.position, transform.position) < 5)
        {

            anim.Play("atcdragon");
        }

        if (fanny != null && Vector3.Distance(fanny.position, transform.position) < 5)
        {

            anim.Play("atcdragon");
        }

        if (gusion != null && Vector3.Distance(gusion.position, transform.position) < 5)
        {

            anim.Play("atcdragon");
        }

        if (hayabusa != null && Vector3.Distance(hayabusa.position, transform.position) < 5)
        {

            anim.Play("atcdragon");
        }

        if (karina != null && Vector3.Distance(karina.position, transform.position) < 5)
        {

            anim.Play("atcdragon");
        }

        if (moskov != null && Vector3.Distance(moskov.position, transform.position) < 5)
        {

            anim.Play("atcdragon");
        }

        if (saber != null && Vector3.Distance(saber.position, transform.position) < 5)
        {

            anim.Play("atcdragon");
        }

        if (sun != null && Vector3.Distance(sun.position, transform.position) < 5)
        {

            anim.Play("atcdragon");
        }

        if (tigreal != null && Vector3.Distance(tigreal.position, transform.position) < 5)
        {

            anim.Play("atcdragon");
        }

        if (zilong != null && Vector3.Distance(zilong.position, transform.position) < 5)
        {

            anim.Play("atcdragon");
        }

     

        // Destroy is deferred until the end of the frame, so the HPFuture check below still runs
        // this frame.
        if (HPLegend.value <= 0)
        {
            soundTarget.volume = 0.0f;
            Destroy(gameObject);
        }

        // Win music starts only here, once; it goes on while the slider stays at 0 or below.
        if (HPFuture.value <= 0)
        {
            playSound("sounds/win");
            soundTarget.volume = 1.0f;
            anim.Play("windragon");

        }


    }
}
