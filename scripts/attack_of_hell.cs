/*
 * Plays the hell fighter's attack state and its "sounds/fight2" music each frame, based on how far
 * it is from ten opponent Transforms and on two health sliders. Awake sets the current HP fields
 * from the starting ones, and Start adds a silent AudioSource and caches the Animator. In Update,
 * each opponent under 3 units away plays "atchell", and each one over 3 units away keeps
 * "sounds/fight2" looping at full volume. The sliders work the other way round here: an empty
 * HPLegend mutes and destroys this object, while an empty HPFuture plays the win clip and
 * "winhell".
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class attack_of_hell : MonoBehaviour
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
    /// This field is static, so all instances of this class share one Animator, set by whichever
    /// instance runs Start last.
    /// </summary>
    private static Animator anim;

    public AudioSource soundTarget = null;
    public AudioClip clipTarget = null;
    AudioSource[] allAudioSources;

    /// <summary>
    /// Stops each AudioSource that FindObjectsOfType returns from the scene's active objects, and
    /// not just this object's source.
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
    /// Starts the clip at volume 0 unless it already plays; the caller sets the volume
    /// afterwards.
    /// </summary>
    void playSound(string clipName)
    {
        //load clip
        clipTarget = (AudioClip)Resources.Load(clipName);
        // A clip already playing goes on, and the win music, once started, is kept.
        if (soundTarget.isPlaying && (soundTarget.clip == clipTarget || soundTarget.clip.name == "win"))
        {
            return;
        }
        // Setting the clip and calling Play restarts it from the beginning, and loop repeats it
        // while it remains the clip.
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        // A newly started clip is silent; every call in Update raises the volume to 1 on the next
        // line.
        soundTarget.volume = 0.0f;
        soundTarget.Play();
    }



    /// <summary>
    /// Awake precedes Start, so the current HP fields equal the starting values, 100 unless changed
    /// in the Inspector, before any frame runs.
    /// </summary>
    void Awake()
    {
        currentHPLegend = startingHPLegend;
        currentHPFuture = startingHPFuture;
    }

    void Start()
    {
        // Start runs before the first Update, so soundTarget is ready when playSound is first
        // called; each Start adds another AudioSource.
        soundTarget = gameObject.AddComponent<AudioSource>() as AudioSource;

        soundTarget.volume = 0.0f;

        anim = GetComponent<Animator>();
    }



    /// <summary>
    /// Every listed Transform must be assigned; each is read every frame while its card is in play.
    /// </summary>
    void Update()
    {

        // The strict tests on both sides mean an opponent at exactly 3.0 units triggers neither
        // branch; at 1.5 it attacks, at 6 the music plays.
        if (black != null && Vector3.Distance(black.position, transform.position) < 3f)
        {
            anim.Play("atchell");
        }
        if (black != null && Vector3.Distance(black.position, transform.position) > 3f)
        {
            // Keeps "sounds/fight2" playing in each frame in which any opponent is beyond 3 units.
            playSound("sounds/fight2");
            // This is set after the call because playSound zeroes the volume whenever it starts a
            // clip, so both a new and an already running clip become audible.
            soundTarget.volume = 1.0f;
        }
        if (bluelight != null && Vector3.Distance(bluelight.position, transform.position) < 3f)
        {
            anim.Play("atchell");
        }
        if (bluelight != null && Vector3.Distance(bluelight.position, transform.position) > 3f)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }
        if (giant != null && Vector3.Distance(giant.position, transform.position) < 3f)
        {
            anim.Play("atchell");
        }
        if (giant != null && Vector3.Distance(giant.position, transform.position) > 3f)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }
        if (heavy != null && Vector3.Distance(heavy.position, transform.position) < 3f)
        {
            anim.Play("atchell");
        }
        if (heavy != null && Vector3.Distance(heavy.position, transform.position) > 3f)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }
        if (master != null && Vector3.Distance(master.position, transform.position) < 3f)
        {
            anim.Play("atchell");
        }
        if (master != null && Vector3.Distance(master.position, transform.position) > 3f)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }
        if (divine != null && Vector3.Distance(divine.position, transform.position) < 3f)
        {
            anim.Play("atchell");
        }
        if (divine != null && Vector3.Distance(divine.position, transform.position) > 3f)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }
        if (zhong != null && Vector3.Distance(zhong.position, transform.position) < 3f)
        {
            anim.Play("atchell");
        }
        if (zhong != null && Vector3.Distance(zhong.position, transform.position) > 3f)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }
        if (jalrevo != null && Vector3.Distance(jalrevo.position, transform.position) < 3f)
        {
            anim.Play("atchell");
        }
        if (jalrevo != null && Vector3.Distance(jalrevo.position, transform.position) > 3f)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }
        if (firesword != null && Vector3.Distance(firesword.position, transform.position) < 3f)
        {
            anim.Play("atchell");
        }
        if (firesword != null && Vector3.Distance(firesword.position, transform.position) > 3f)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }
        if (sattan != null && Vector3.Distance(sattan.position, transform.position) < 3f)
        {
            anim.Play("atchell");
        }
        if (sattan != null && Vector3.Distance(sattan.position, transform.position) > 3f)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1.0f;
        }
        // Here HPLegend is this fighter's own bar: emptying it removes the object, the reverse of
        // attack_of_giant and attack_of_heavy.
        if (HPLegend.value <= 0f)
        {
            // This silences the source at once, because Destroy removes the object and its
            // AudioSource only at the end of the frame.
            soundTarget.volume = 0.0f;
            Destroy(gameObject);

        }

        // This repeats every frame while HPFuture stays at or below 0; the win tune, once started, and
        // "winhell" go on.
        if (HPFuture.value <= 0f)
        {
            // The clip from "sounds/win" is named "win", so playSound keeps it against later
            // "sounds/fight2" calls; this can still run in the frame of the Destroy above.
            playSound("sounds/win");
            soundTarget.volume = 1.0f;
            // This call follows all attack checks in the frame, so "winhell" is the last state
            // requested.
            anim.Play("winhell");

        }
    }
        


}
