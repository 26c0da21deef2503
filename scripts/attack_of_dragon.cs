/*
 * Drives the dragon's attack animation and battle music from how far each of ten assigned card
 * transforms is from this object. Each frame, any card closer than 3 units replays "atcdragon",
 * and any card farther than 3 keeps the looping fight2 clip going at full volume on an AudioSource
 * that Start adds. When the HPLegend slider reaches 0 or below the object is destroyed; when
 * HPFuture does, the looping win clip takes over and "windragon" plays. playSound restarts the
 * source only if it is stopped, or if it plays a clip other than the one asked for and not named
 * win.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;

public class attack_of_dragon : MonoBehaviour
{
    public Slider HPFuture;
    public Slider HPLegend;
    public int currentHPFuture;
    public int currentHPLegend;
    public int startingHPFuture = 100;
    public int startingHPLegend = 100;
    public Transform black;
    public Transform bluelight;
    public Transform giant;
    public Transform heavy;
    public Transform master;
    
    public Transform divine;
    public Transform zhong;
    public Transform jalrevo;
    public Transform firesword;
    public Transform sattan;

    /// <summary>
    /// Static, so all instances of this class share one Animator, the one fetched by whichever
    /// Start ran last.
    /// </summary>
    private static Animator anim;


    public AudioSource soundTarget;
    public AudioClip clipTarget;

    private AudioSource[] allAudioSources;

    void StopAllAudio()
    {
        // Stops every AudioSource found on active objects in the scene, not just soundTarget.
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audioS in allAudioSources)
        {
            audioS.Stop();
        }
    }

    void playSound(string x)
    {
        // The path is relative to a Resources folder; the as cast gives null if the asset is
        // missing or is not an AudioClip.
        clipTarget = Resources.Load(x) as AudioClip;
        // A clip already playing goes on, and the win music, once started, is kept.
        if (soundTarget.isPlaying && (soundTarget.clip == clipTarget || soundTarget.clip.name == "win"))
        {
            return;
        }
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        // The clip starts muted; each caller sets volume to 1 right after, so in practice it is
        // heard from the same frame.
        soundTarget.volume = 0.0f;
        soundTarget.Play();

    }
    void Awake()
    {
        // Awake runs before any Start, so the current HP fields hold the starting values before
        // the first frame.
        currentHPLegend = startingHPLegend;
        currentHPFuture = startingHPFuture;
    }
    void Start()
    {
        // soundTarget is created here at runtime, replacing anything assigned in the Inspector;
        // playSound needs this to have run first.
        soundTarget = gameObject.AddComponent<AudioSource>();
        soundTarget.volume = 0.0f;

        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // A card at exactly 3 units passes neither this test nor the > 3 test below, so that frame
        // it changes neither animation nor music.
        if (black != null && Vector3.Distance(black.position, transform.position) < 3)
        {

            anim.Play("atcdragon"); 
        }

        // This branch runs every frame the card is farther than 3; playSound starts the clip once
        // and then leaves it playing.
        if (black != null && Vector3.Distance(black.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            // playSound left the volume at 0 if it (re)started the clip, so it is raised here each
            // frame.
            soundTarget.volume = 1.0f;
        }

        if (bluelight != null && Vector3.Distance(bluelight.position, transform.position) < 3)
        {

            anim.Play("atcdragon");
        }

        if (bluelight != null && Vector3.Distance(bluelight.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }

        if (giant != null && Vector3.Distance(giant.position, transform.position) < 3)
        {

            anim.Play("atcdragon");
        }

        if (giant != null && Vector3.Distance(giant.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }

        if (heavy != null && Vector3.Distance(heavy.position, transform.position) < 3)
        {

            anim.Play("atcdragon");
        }

       
        if (heavy != null && Vector3.Distance(heavy.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }

        if (master != null && Vector3.Distance(master.position, transform.position) < 3)
        {

             anim.Play("atcdragon");
        }

        if (master != null && Vector3.Distance(master.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }

        if (divine != null && Vector3.Distance(divine.position, transform.position) < 3)
        {

            anim.Play("atcdragon");
        }


        if (divine != null && Vector3.Distance(divine.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }

        if (zhong != null && Vector3.Distance(zhong.position, transform.position) < 3)
        {

            anim.Play("atcdragon");
        }

       
        if (zhong != null && Vector3.Distance(zhong.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }

        if (jalrevo != null && Vector3.Distance(jalrevo.position, transform.position) < 3)
        {

                anim.Play("atcdragon");
        }


        if (jalrevo != null && Vector3.Distance(jalrevo.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }

        if (firesword != null && Vector3.Distance(firesword.position, transform.position) < 3)
        {

            anim.Play("atcdragon");
        }

       
        if (firesword != null && Vector3.Distance(firesword.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }


        if (sattan != null && Vector3.Distance(sattan.position, transform.position) < 3)
        {

            anim.Play("atcdragon");
        }
  

        if (sattan != null && Vector3.Distance(sattan.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }

        // Destroy takes effect at the end of the frame, so the HPFuture check below still runs on
        // this frame.
        if (HPLegend.value <= 0)
        {
            soundTarget.volume = 0.0f;
            Destroy(gameObject);
        }

        if (HPFuture.value <= 0)
        {
            // Trace: on the first frame at 0, the earlier fight2 calls keep fight2 going, then
            // this call swaps in win; on later frames the fight2 calls return early because the
            // playing clip is named win, and this call returns early too, so the win music goes
            // on.
            playSound("sounds/win");
            soundTarget.volume = 1.0f;
            anim.Play("windragon");
           
        }


    }
}
