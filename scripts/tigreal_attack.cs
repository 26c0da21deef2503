/*
 * Plays one fighter's attack state whenever any of thirteen rival transforms comes within 5 units,
 * and ends the match from two health sliders. An empty HPFuture slider destroys this object, and
 * an empty HPLegend slider starts the looping win clip and the victory state. The AudioSource
 * added in Start stays at volume 0 until the win branch calls playSound, and Update depends on
 * Start having set up the source and the Animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class tigreal_attack : MonoBehaviour
{
    public Slider HPFuture;
    public Slider HPLegend;
    public int startingHPFuture = 100;
    public int startingHPLegend = 100;
    public int currentHPFuture;
    public int currentHPLegend;

    public Transform alice;
    public Transform balmond;
    public Transform estes;
    public Transform franco;
    public Transform gord;
    public Transform hylos;
    public Transform lapulapu;
    public Transform martis;
    public Transform minotaur;
    public Transform rafaela;
    public Transform valir;
    public Transform yisunshin;
    public Transform zhask;

    static Animator anim;
    /// <summary>
    /// Start assigns a newly added AudioSource here, replacing any inspector value.
    /// </summary>
    public AudioSource soundTarget;
    public AudioClip clipTarget;
    AudioSource[] allAudioSources;

    /// <summary>
    /// Stops every active AudioSource in the scene, this object's own one included.
    /// </summary>
    void StopAllAudio() {
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audioS in allAudioSources) {
            audioS.Stop();
        }
    }

    /// <summary>
    /// Loads the named clip from Resources and restarts the source with it, looping, at volume 0.
    /// The caller sets volume 1 right after.
    /// </summary>
    void playSound(string a)
    {
        clipTarget = (AudioClip)Resources.Load(a);
        // A clip already playing goes on.
        if (soundTarget.isPlaying && soundTarget.clip == clipTarget)
        {
            return;
        }
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        soundTarget.volume = 0;
        soundTarget.Play();
    }

    /// <summary>
    /// Awake runs before Start, so both current values hold the starting ones from the outset.
    /// </summary>
    void Awake()
    {
        currentHPLegend = startingHPLegend;
        currentHPFuture = startingHPFuture;
    }
    void Start ()
    {
        soundTarget = gameObject.AddComponent<AudioSource>();
        soundTarget.volume = 0;
        anim = GetComponent<Animator>();
    }

    void Update ()
    {
        // At exactly 5 units the test fails. Each near rival asks for the same state again in this
        // frame, and null references are skipped.
        if (alice != null && Vector3.Distance(alice.transform.position, transform.position) < 5)
        {
            anim.Play("atcfire");
        }
        if (balmond != null && Vector3.Distance(balmond.transform.position, transform.position) < 5)
        {
            anim.Play("atcfire");
        }
        if (estes != null && Vector3.Distance(estes.transform.position, transform.position) < 5)
        {
            anim.Play("atcfire");
        }
        if (franco != null && Vector3.Distance(franco.transform.position, transform.position) < 5)
        {
            anim.Play("atcfire");
        }
        if (gord != null && Vector3.Distance(gord.transform.position, transform.position) < 5)
        {
            anim.Play("atcfire");
        }
        if (hylos != null && Vector3.Distance(hylos.transform.position, transform.position) < 5)
        {
            anim.Play("atcfire");
        }
        if (lapulapu != null && Vector3.Distance(lapulapu.transform.position, transform.position) < 5)
        {
            anim.Play("atcfire");
        }
        if (martis != null && Vector3.Distance(martis.transform.position, transform.position) < 5)
        {
            anim.Play("atcfire");
        }
        if (minotaur != null && Vector3.Distance(minotaur.transform.position, transform.position) < 5)
        {
            anim.Play("atcfire");
        }
        if (rafaela != null && Vector3.Distance(rafaela.transform.position, transform.position) < 5)
        {
            anim.Play("atcfire");
        }
        if (valir != null && Vector3.Distance(valir.transform.position, transform.position) < 5)
        {
            anim.Play("atcfire");
        }
        if (yisunshin != null && Vector3.Distance(yisunshin.transform.position, transform.position) < 5)
        {
            anim.Play("atcfire");
        }
        if (zhask != null && Vector3.Distance(zhask.transform.position, transform.position) < 5)
        {
            anim.Play("atcfire");
        }



        // Destroy is deferred until after this frame's Update calls, so the HPLegend check below
        // still runs this frame.
        if (HPFuture.value <= 0)
        {
            Destroy(gameObject);
        }
        // This runs on every frame while the bar is empty; the win clip starts once and goes on.
        if (HPLegend.value <= 0)
        {
            playSound("sounds/win");
            soundTarget.volume = 1;
            anim.Play("winfire");
        }
    }
}
