/*
 * Drives one fighter's attack animation and music each frame from its distance to ten opponent
 * Transforms and from two health sliders. Awake copies the starting HP into the current HP fields,
 * and Start adds a silent AudioSource and caches the Animator. Update then tests each opponent in
 * turn: within 3 units it plays "atcgiant", and beyond 3 units it keeps "sounds/fight" looping at
 * full volume through playSound. When HPFuture empties, the object destroys itself. When HPLegend
 * empties, it switches to the win clip and "wingiant".
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class attack_of_giant : MonoBehaviour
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
    /// This field is static, so every instance of this class shares one Animator; the last instance
    /// to run Start sets it, and every Update plays states on that Animator.
    /// </summary>
    private static Animator anim;

    public AudioSource soundTarget = null;
    public AudioClip clipTarget = null;
    AudioSource[] allAudioSources;


    /// <summary>
    /// Stops every AudioSource returned by FindObjectsOfType, which covers all active sources in
    /// the scene and not only this object's own.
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
    /// Starts the clip from its beginning at volume 0 unless it plays; the caller then sets the
    /// volume it needs.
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
        // Replacing the clip and calling Play starts it from the beginning, and loop keeps it
        // repeating while it stays the current clip.
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        // A new clip starts silent here; every caller in Update sets the volume to 1 right after
        // the call.
        soundTarget.volume = 0.0f;
        soundTarget.Play();
    }

 

    /// <summary>
    /// Awake runs before Start, so the current HP fields hold their starting values (100 unless
    /// changed in the Inspector) before the first frame.
    /// </summary>
    void Awake()
    {
        currentHPLegend = startingHPLegend;
        currentHPFuture = startingHPFuture;
    }

    void Start()
    {
        // Start runs before the first Update, so soundTarget exists before Update calls playSound;
        // each Start adds one more AudioSource to this object.
        soundTarget = gameObject.AddComponent<AudioSource>() as AudioSource;

        soundTarget.volume = 0.0f;

        anim = GetComponent<Animator>();
    }



    /// <summary>
    /// Every opponent Transform must be assigned, because each distance check dereferences it every
    /// frame while its card is in play.
    /// </summary>
    void Update()
    {

        // The near test is strictly under 3 and the far test strictly over 3, so an opponent at
        // exactly 3.0 units triggers neither; at 2.5 it attacks, at 4 the music plays.
        if (dragon != null && Vector3.Distance(dragon.position, transform.position) < 3f)
        {
            anim.Play("atcgiant");
        }

        if (dragon != null && Vector3.Distance(dragon.position, transform.position) > 3f)
        {
            // This runs in every frame in which any opponent is farther than 3 units; the music starts
            // once and then loops.
            playSound("sounds/fight");
            // This is set after the call because playSound zeroes the volume whenever it starts a
            // clip; it makes both a new clip and a running one audible.
            soundTarget.volume = 1.0f;
        }

        if (artorias != null && Vector3.Distance(artorias.position, transform.position) < 3f)
        {
            anim.Play("atcgiant");
        }
        if (artorias != null && Vector3.Distance(artorias.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (blue != null && Vector3.Distance(blue.position, transform.position) < 3f)
        {
            anim.Play("atcgiant");
        }
        if (blue != null && Vector3.Distance(blue.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (dwarf != null && Vector3.Distance(dwarf.position, transform.position) < 3f)
        {
            anim.Play("atcgiant");
        }
        if (dwarf != null && Vector3.Distance(dwarf.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (katana != null && Vector3.Distance(katana.position, transform.position) < 3f)
        {
            anim.Play("atcgiant");
        }
        if (katana != null && Vector3.Distance(katana.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (devil != null && Vector3.Distance(devil.position, transform.position) < 3f)
        {
            anim.Play("atcgiant");
        }
        if (devil != null && Vector3.Distance(devil.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (hell != null && Vector3.Distance(hell.position, transform.position) < 3f)
        {
            anim.Play("atcgiant");
        }
        if (hell != null && Vector3.Distance(hell.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (mohawk != null && Vector3.Distance(mohawk.position, transform.position) < 3f)
        {
            anim.Play("atcgiant");
        }
        if (mohawk != null && Vector3.Distance(mohawk.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (ninja != null && Vector3.Distance(ninja.position, transform.position) < 3f)
        {
            anim.Play("atcgiant");
        }
        if (ninja != null && Vector3.Distance(ninja.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }
        if (ogre != null && Vector3.Distance(ogre.position, transform.position) < 3f)
        {
            anim.Play("atcgiant");
        }
        if (ogre != null && Vector3.Distance(ogre.position, transform.position) > 3f)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1.0f;
        }


        // Destroy takes effect only at the end of the frame, so the HPLegend check below still
        // runs in the frame in which HPFuture reaches 0.
        if (HPFuture.value <= 0f)
        {
            Destroy(gameObject);

        }

        // Runs again every frame while the bar stays at or below 0; the tune, once started, and the
        // animation go on.
        if (HPLegend.value <= 0f)
        {
            // The clip loaded from "sounds/win" has the name "win", which is the name playSound
            // checks before it lets a fight call in a later frame replace the clip.
            playSound("sounds/win");
            soundTarget.volume = 1.0f;
            // This call comes after every attack check in the frame, so "wingiant" is the last
            // state requested.
            anim.Play("wingiant");
          

        }
    }



}
