/*
 * Runs one fighter's combat loop from Update. Any of thirteen rival transforms within 5 units
 * triggers the attack state. An empty HPFuture slider destroys the object, and an empty HPLegend
 * slider starts the looping win clip and the victory state. The AudioSource is added in Start and
 * stays at volume 0 until that win branch first calls playSound, so Start has to run before Update
 * uses the source and the Animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class moskov_attack : MonoBehaviour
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
    /// Start replaces whatever this public field holds with a new AudioSource on this object.
    /// </summary>
    public AudioSource soundTarget;
    public AudioClip clipTarget;
    AudioSource[] allAudioSources;

    /// <summary>
    /// Looks up every active AudioSource in the scene and stops it, this object's own source among
    /// them.
    /// </summary>
    void StopAllAudio() {
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audioS in allAudioSources) {
            audioS.Stop();
        }
    }

    /// <summary>
    /// The clip is loaded by Resources path and played looping from the start, at volume 0. The
    /// caller then sets the volume to 1 in the same frame.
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
    /// Sets both current values from the starting ones; Awake runs before any Start call.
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
        // A rival exactly 5 units away does not count as near. Every near rival repeats the same
        // Play call, and a null reference is skipped.
        if (alice != null && Vector3.Distance(alice.transform.position, transform.position) < 5)
        {
            anim.Play("atcmoskov");
        }
        if (balmond != null && Vector3.Distance(balmond.transform.position, transform.position) < 5)
        {
            anim.Play("atcmoskov");
        }
        if (estes != null && Vector3.Distance(estes.transform.position, transform.position) < 5)
        {
            anim.Play("atcmoskov");
        }
        if (franco != null && Vector3.Distance(franco.transform.position, transform.position) < 5)
        {
            anim.Play("atcmoskov");
        }
        if (gord != null && Vector3.Distance(gord.transform.position, transform.position) < 5)
        {
            anim.Play("atcmoskov");
        }
        if (hylos != null && Vector3.Distance(hylos.transform.position, transform.position) < 5)
        {
            anim.Play("atcmoskov");
        }
        if (lapulapu != null && Vector3.Distance(lapulapu.transform.position, transform.position) < 5)
        {
            anim.Play("atcmoskov");
        }
        if (martis != null && Vector3.Distance(martis.transform.position, transform.position) < 5)
        {
            anim.Play("atcmoskov");
        }
        if (minotaur != null && Vector3.Distance(minotaur.transform.position, transform.position) < 5)
        {
            anim.Play("atcmoskov");
        }
        if (rafaela != null && Vector3.Distance(rafaela.transform.position, transform.position) < 5)
        {
            anim.Play("atcmoskov");
        }
        if (valir != null && Vector3.Distance(valir.transform.position, transform.position) < 5)
        {
            anim.Play("atcmoskov");
        }
        if (yisunshin != null && Vector3.Distance(yisunshin.transform.position, transform.position) < 5)
        {
            anim.Play("atcmoskov");
        }
        if (zhask != null && Vector3.Distance(zhask.transform.position, transform.position) < 5)
        {
            anim.Play("atcmoskov");
        }



        // The object is removed only after this frame's updates finish, so the HPLegend check
        // below still runs now.
        if (HPFuture.value <= 0)
        {
            Destroy(gameObject);
        }
        // Runs every frame while the bar is empty; the win clip starts once, and the victory
        // animation is played each time.
        if (HPLegend.value <= 0)
        {
            playSound("sounds/win");
            soundTarget.volume = 1;
            anim.Play("winmoskov");
        }
    }
}
