/*
 * Plays one fighter's attack animation while any of thirteen rival transforms is within 5 units,
 * and handles the end of a match from two health sliders. An empty HPFuture destroys the object,
 * and an empty HPLegend starts the looping win clip and the victory state. playSound is called
 * only from the win branch, so the added AudioSource stays silent during the fight. Start must run
 * before Update, because it creates the source and fetches the Animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class karina_attack : MonoBehaviour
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
    /// Start overwrites this public field with a freshly added AudioSource.
    /// </summary>
    public AudioSource soundTarget;
    public AudioClip clipTarget;
    AudioSource[] allAudioSources;

    /// <summary>
    /// Stops every active AudioSource found in the scene, this object's own included.
    /// </summary>
    void StopAllAudio() {
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audioS in allAudioSources) {
            audioS.Stop();
        }
    }

    /// <summary>
    /// Loads the clip from the Resources path, then restarts the source looping at volume 0. The
    /// caller sets the volume to 1 straight after.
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
    /// Copies the starting values into the current ones; Awake runs before Start.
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
        // Each rival within 5 units plays the same state, so several nearby rivals mean several
        // Play calls for one state in a frame. A null reference is skipped.
        if (alice != null && Vector3.Distance(alice.transform.position, transform.position) < 5)
        {
            anim.Play("atckarina");
        }
        if (balmond != null && Vector3.Distance(balmond.transform.position, transform.position) < 5)
        {
            anim.Play("atckarina");
        }
        if (estes != null && Vector3.Distance(estes.transform.position, transform.position) < 5)
        {
            anim.Play("atckarina");
        }
        if (franco != null && Vector3.Distance(franco.transform.position, transform.position) < 5)
        {
            anim.Play("atckarina");
        }
        if (gord != null && Vector3.Distance(gord.transform.position, transform.position) < 5)
        {
            anim.Play("atckarina");
        }
        if (hylos != null && Vector3.Distance(hylos.transform.position, transform.position) < 5)
        {
            anim.Play("atckarina");
        }
        if (lapulapu != null && Vector3.Distance(lapulapu.transform.position, transform.position) < 5)
        {
            anim.Play("atckarina");
        }
        if (martis != null && Vector3.Distance(martis.transform.position, transform.position) < 5)
        {
            anim.Play("atckarina");
        }
        if (minotaur != null && Vector3.Distance(minotaur.transform.position, transform.position) < 5)
        {
            anim.Play("atckarina");
        }
        if (rafaela != null && Vector3.Distance(rafaela.transform.position, transform.position) < 5)
        {
            anim.Play("atckarina");
        }
        if (valir != null && Vector3.Distance(valir.transform.position, transform.position) < 5)
        {
            anim.Play("atckarina");
        }
        if (yisunshin != null && Vector3.Distance(yisunshin.transform.position, transform.position) < 5)
        {
            anim.Play("atckarina");
        }
        if (zhask != null && Vector3.Distance(zhask.transform.position, transform.position) < 5)
        {
            anim.Play("atckarina");
        }



        // Destroy is deferred to the end of the frame, so the HPLegend check below still runs this
        // frame.
        if (HPFuture.value <= 0)
        {
            Destroy(gameObject);
        }
        // Not latched: this runs every frame while the bar is empty; the win clip starts once and
        // goes on.
        if (HPLegend.value <= 0)
        {
            playSound("sounds/win");
            soundTarget.volume = 1;
            anim.Play("winkarina");
        }
    }
}
