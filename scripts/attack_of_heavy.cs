/*
 * Runs one fighter's combat feedback every frame, using the distances to ten opponent Transforms
 * and two health sliders. Start gives the object its own silent AudioSource and caches the
 * Animator, and Awake first copies the starting HP values into the current ones. In Update, an
 * opponent under 3 units away triggers "atcheavy", and one over 3 units away keeps "sounds/fight"
 * looping through playSound at full volume. An empty HPFuture destroys this object. An empty
 * HPLegend plays the win clip and "winheavy".
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class attack_of_heavy : MonoBehaviour
{

    public Slider HPFuture;
    public Slider HPLegend;


    public int currentHPFuture;
    public int currentHPLegend;
    public int startingHPFuture = 100;
    public int startingHPLegend = 100;

    public Transform dragon;
    public Transform artorias;
    public Transform blue;
    public Transform dwarf;
    public Transform katana;

    public Transform devil;
    public Transform hell;
    public Transform mohawk;
    public Transform ninja;
    public Transform ogre;

    /// <summary>
    /// This field is static and shared by every instance of this class; whichever instance runs
    /// Start last decides which Animator all of them drive.
    /// </summary>
    private static Animator anim;

    public AudioSource soundTarget = null;
    public AudioClip clipTarget = null;
    AudioSource[] allAudioSources;

    /// <summary>
    /// Calls Stop on each AudioSource that FindObjectsOfType finds among the scene's active
    /// objects, including sources on other objects.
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
    /// Starts the clip at volume 0 unless it already plays; the caller raises the volume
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
        // Assigning the clip and calling Play restarts it from its start, and loop repeats it
        // until playSound swaps in another clip.
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        // A new clip starts silent; each caller in Update sets the volume to 1 immediately
        // afterwards.
        soundTarget.volume = 0.0f;
        soundTarget.Play();
    }



    /// <summary>
    /// Awake runs before Start and before any frame, so the current HP fields begin at their
    /// starting values, 100 by default.
    /// </summary>
    void Awake()
    {
        currentHPLegend = startingHPLegend;
        currentHPFuture = startingHPFuture;
    }

    void Start()
    {
        // Because Start precedes the first Update, soundTarget is set before playSound uses it; a
        // new AudioSource is added each time Start runs.
        soundTarget = gameObject.AddComponent<AudioSource>() as AudioSource;

        soundTarget.volume = 0.0f;

        anim = GetComponent<Animator>();
    }



    /// <summary>
    /// Ten opponent Transforms must be assigned; one whose card is gone is skipped.
    /// </summary>
    void Update()
    {

        // The checks are strictly under 3 and strictly over 3, so an opponent at exactly 3.0 units
        // matches neither; at 2 it attacks, at 5 the fight music plays.
        if (dragon != null && Vector3.Distance(dragon.position, transform.position) < 3f)
        {
            anim.Play("atcheavy");
        }
        // This is true whenever any opponent is beyond 3 units; the music starts once and goes on.
        if (dragon != null && Vector3.Distance(dragon.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            // This is set after the call because playSound zeroes the volume when it starts a
            // clip, so both a fresh clip and a running one end up audible.
            soundTarget.volume = 1.0f;
        }
        if (artorias != null && Vector3.Distance(artorias.position, transform.position) < 3f)
        {
            anim.Play("atcheavy");
        }
        if (artorias != null && Vector3.Distance(artorias.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (blue != null && Vector3.Distance(blue.position, transform.position) < 3f)
        {
            anim.Play("atcheavy");
        }
        if (blue != null && Vector3.Distance(blue.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (dwarf != null && Vector3.Distance(dwarf.position, transform.position) < 3f)
        {
            anim.Play("atcheavy");
        }
        if (dwarf != null && Vector3.Distance(dwarf.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (katana != null && Vector3.Distance(katana.position, transform.position) < 3f)
        {
            anim.Play("atcheavy");
        }
        if (katana != null && Vector3.Distance(katana.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (devil != null && Vector3.Distance(devil.position, transform.position) < 3f)
        {
            anim.Play("atcheavy");
        }
        if (devil != null && Vector3.Distance(devil.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (hell != null && Vector3.Distance(hell.position, transform.position) < 3f)
        {
            anim.Play("atcheavy");
        }
        if (hell != null && Vector3.Distance(hell.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (mohawk != null && Vector3.Distance(mohawk.position, transform.position) < 3f)
        {
            anim.Play("atcheavy");
        }
        if (mohawk != null && Vector3.Distance(mohawk.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (ninja != null && Vector3.Distance(ninja.position, transform.position) < 3f)
        {
            anim.Play("atcheavy");
        }
        if (ninja != null && Vector3.Distance(ninja.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (ogre != null && Vector3.Distance(ogre.position, transform.position) < 3f)
        {
            anim.Play("atcheavy");
        }
        if (ogre != null && Vector3.Distance(ogre.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }


        // Destroy only acts at the end of the frame, so the HPLegend check below still runs in the
        // frame in which HPFuture empties.
        if (HPFuture.value <= 0f)
        {
            Destroy(gameObject);

        }

        // Runs again each frame while HPLegend is at or below 0; the win tune, once started, and the
        // animation go on.
        if (HPLegend.value <= 0f)
        {
            // The clip from "sounds/win" is named "win", which lets playSound refuse to swap it
            // for the fight clip in later frames.
            playSound("sounds/win");
            soundTarget.volume = 1.0f;
            // This call follows every attack check in the frame, so "winheavy" is the last state
            // requested.
            anim.Play("winheavy");

        }
    }



}
