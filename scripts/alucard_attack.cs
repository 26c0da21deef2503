/*
 * Drives one object's attack and win animations and its win music from two sliders and thirteen
 * opponent Transforms. Each frame, every assigned opponent within 5 units requests the "atcblack"
 * state. An empty HPFuture slider destroys this object. An empty HPLegend slider loops the
 * "sounds/win" clip and requests "winblack". Start creates the AudioSource that playSound drives
 * and fetches the Animator before Update first runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class alucard_attack : MonoBehaviour
{
    public Slider HPFuture;
    public Slider HPLegend;
    /// <summary>
    /// Awake copies these starting values into the current fields, and Update reads only the
    /// sliders.
    /// </summary>
    public int startingHPFuture = 100;
    public int startingHPLegend = 100;
    public int currentHPFuture;
    public int currentHPLegend;
    /// <summary>
    /// Opponents may be left unassigned or later destroyed, since Update tests each one against
    /// null before measuring its distance.
    /// </summary>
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
    /// <summary>
    /// Static, so all alucard_attack instances share one Animator, set by whichever Start ran last.
    /// </summary>
    static Animator anim;

    /// <summary>
    /// Replaced in Start by a newly added AudioSource, so an Inspector value set here does not
    /// last.
    /// </summary>
    public AudioSource soundTarget;
    public AudioClip clipTarget;
    private AudioSource[] allAudioSources;

    /// <summary>
    /// Stops every AudioSource that FindObjectsOfType returns, which covers those on active
    /// objects, soundTarget among them.
    /// </summary>
    void StopAllAudio()
    {
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audioS in allAudioSources)
        {
            audioS.Stop();
        }
    }
    /// <summary>
    /// Loads clip as a path under a Resources folder, for example "sounds/win", and starts it
    /// looping at volume 0. The caller raises the volume afterwards.
    /// </summary>
    void playSound(string clip)
    {
        clipTarget = Resources.Load(clip) as AudioClip;
        // A clip already playing goes on.
        if (soundTarget.isPlaying && soundTarget.clip == clipTarget)
        {
            return;
        }
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        // Starts silent so that the caller alone decides when the clip becomes audible.
        soundTarget.volume = 0f;
        soundTarget.Play();
    }
    void Awake()
    {

        currentHPLegend = startingHPLegend;
        currentHPFuture = startingHPFuture;
    }

    void Start()
    {
        // Each Start adds a fresh AudioSource to this object, kept silent until the win branch
        // raises its volume.
        soundTarget = gameObject.AddComponent<AudioSource>();
        soundTarget.volume = 0f;
        anim = GetComponent<Animator>();
        
    }

    // Update is called once per frame
    void Update()
    {
        // Needs all thirteen Transforms assigned; one whose card is gone is skipped.
        if (alice != null && Vector3.Distance(alice.position, transform.position) < 5)
        {
            // Distance is in world units: an opponent 4.9 units away requests the attack state,
            // while one at 5.0 does not.
            anim.Play("atcblack");
        }
        if (balmond != null && Vector3.Distance(balmond.position, transform.position) < 5)
        {
            anim.Play("atcblack");
        }
        if (estes != null && Vector3.Distance(estes.position, transform.position) < 5)
        {
            anim.Play("atcblack");
        }
        if (franco != null && Vector3.Distance(franco.position, transform.position) < 5)
        {
            anim.Play("atcblack");
        }
        if (gord != null && Vector3.Distance(gord.position, transform.position) < 5)
        {
            anim.Play("atcblack");
        }
        if (hylos != null && Vector3.Distance(hylos.position, transform.position) < 5)
        {
            anim.Play("atcblack");
        }
        if (lapulapu != null && Vector3.Distance(lapulapu.position, transform.position) < 5)
        {
            anim.Play("atcblack");
        }
        if (martis != null && Vector3.Distance(martis.position, transform.position) < 5)
        {
            anim.Play("atcblack");
        }
        if (minotaur != null && Vector3.Distance(minotaur.position, transform.position) < 5)
        {
            anim.Play("atcblack");
        }
        if (rafaela != null && Vector3.Distance(rafaela.position, transform.position) < 5)
        {
            anim.Play("atcblack");
        }
        if (valir != null && Vector3.Distance(valir.position, transform.position) < 5)
        {
            anim.Play("atcblack");
        }
        if (yisunshin != null && Vector3.Distance(yisunshin.position, transform.position) < 5)
        {
            anim.Play("atcblack");
        }
        if (zhask != null && Vector3.Distance(zhask.position, transform.position) < 5)
        {
            anim.Play("atcblack");
        }
        // Destroy takes effect at the end of the frame, so the HPLegend check below still runs in
        // this frame.
        if (HPFuture.value <= 0f)
        {
            Destroy(this.gameObject);
        }
        if (HPLegend.value <= 0f)
        {
            // Repeats every frame while HPLegend stays empty; the win music, once started, goes on.
            playSound("sounds/win");
            // Set after playSound, which leaves a freshly started clip at 0, so the win music is
            // heard in the same frame.
            soundTarget.volume = 1f;
            // Requested after all the attack checks, so within a frame this is the last Play call
            // made.
            anim.Play("winblack");
        }
        
    }

}
