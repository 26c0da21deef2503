/*
 * Drives one object's attack and win animations and its win music from two sliders and thirteen
 * opponent Transforms. Every frame, any assigned opponent within 5 units requests "atcartorias".
 * An empty HPFuture slider destroys this object. An empty HPLegend slider loops "sounds/win" at
 * full volume and requests "winartorias". Start adds the AudioSource used by playSound and fetches
 * the Animator before Update first runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class gusion_attack : MonoBehaviour
{
    public Slider HPFuture;
    public Slider HPLegend;
    /// <summary>
    /// Awake copies these into the current fields, while Update reads only the sliders.
    /// </summary>
    public int startingHPFuture = 100;
    public int startingHPLegend = 100;
    public int currentHPFuture;
    public int currentHPLegend;
    /// <summary>
    /// Each opponent may stay unassigned or be destroyed later, because Update checks it against
    /// null before using its position.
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
    /// Static, so every gusion_attack instance plays states on the one Animator fetched by the last
    /// Start.
    /// </summary>
    static Animator anim;

    /// <summary>
    /// Overwritten in Start by a newly added AudioSource, so an Inspector value here does not last.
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
    /// looping at volume 0. The caller then sets the volume.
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
        // Left at 0 here so that the caller chooses when the clip becomes audible.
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
        // Each Start adds another AudioSource to this object, muted until the win branch.
        soundTarget = gameObject.AddComponent<AudioSource>();
        soundTarget.volume = 0f;
        anim = GetComponent<Animator>();
        
    }

    // Update is called once per frame
    void Update()
    {
        // Each opponent is checked on its own, so several near ones replay the same state within
        // one frame; a card that is gone is skipped.
        if (alice != null && Vector3.Distance(alice.position, transform.position) < 5)
        {
            // Distance is in world units: an opponent 4.9 units away triggers the attack, while
            // one at 5.0 does not.
            anim.Play("atcartorias");
        }
        if (balmond != null && Vector3.Distance(balmond.position, transform.position) < 5)
        {
            anim.Play("atcartorias");
        }
        if (estes != null && Vector3.Distance(estes.position, transform.position) < 5)
        {
            anim.Play("atcartorias");
        }
        if (franco != null && Vector3.Distance(franco.position, transform.position) < 5)
        {
            anim.Play("atcartorias");
        }
        if (gord != null && Vector3.Distance(gord.position, transform.position) < 5)
        {
            anim.Play("atcartorias");
        }
        if (hylos != null && Vector3.Distance(hylos.position, transform.position) < 5)
        {
            anim.Play("atcartorias");
        }
        if (lapulapu != null && Vector3.Distance(lapulapu.position, transform.position) < 5)
        {
            anim.Play("atcartorias");
        }
        if (martis != null && Vector3.Distance(martis.position, transform.position) < 5)
        {
            anim.Play("atcartorias");
        }
        if (minotaur != null && Vector3.Distance(minotaur.position, transform.position) < 5)
        {
            anim.Play("atcartorias");
        }
        if (rafaela != null && Vector3.Distance(rafaela.position, transform.position) < 5)
        {
            anim.Play("atcartorias");
        }
        if (valir != null && Vector3.Distance(valir.position, transform.position) < 5)
        {
            anim.Play("atcartorias");
        }
        if (yisunshin != null && Vector3.Distance(yisunshin.position, transform.position) < 5)
        {
            anim.Play("atcartorias");
        }
        if (zhask != null && Vector3.Distance(zhask.position, transform.position) < 5)
        {
            anim.Play("atcartorias");
        }
        // Destroy is applied at the end of the frame, so the HPLegend branch below still runs in
        // this frame.
        if (HPFuture.value <= 0f)
        {
            Destroy(this.gameObject);
        }
        if (HPLegend.value <= 0f)
        {
            // Runs every frame while HPLegend is empty; the clip starts once and then goes on.
            playSound("sounds/win");
            // Raised after playSound, which mutes a freshly started clip, so the music is heard in
            // this same frame.
            soundTarget.volume = 1f;
            // Requested after the attack checks, so within a frame this is the last Play call
            // made.
            anim.Play("winartorias");
        }
        
    }

}
