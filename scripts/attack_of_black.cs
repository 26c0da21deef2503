/*
 * Each frame, Update checks ten opponent Transforms against this fighter's position. An opponent
 * nearer than 3 units plays the "atcblack" state, and one farther than 3 units starts the looping
 * "fight" clip through playSound and raises its volume to full. After those checks, an empty
 * HPFuture slider destroys this object, and an empty HPLegend slider switches the music to "win"
 * and plays "winblack". Awake seeds the current HP fields from the starting values, and Start
 * creates the AudioSource and fetches the Animator that Update relies on.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Attacks opponents within 3 units and plays fight music when they are farther away.
/// </summary>
public class attack_of_black : MonoBehaviour
{
    public Slider HPFuture;
    public Slider HPLegend;
    public int startingHPFuture = 100;
    public int startingHPLegend = 100;
    public int currentHPFuture;
    public int currentHPLegend;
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
    /// Static, so every instance shares one Animator, and the last Start to run decides which
    /// fighter all instances animate.
    /// </summary>
    static Animator anim;

    public AudioSource soundTarget;
    public AudioClip clipTarget;
    private AudioSource[] allAudioSources;

    /// <summary>
    /// Stops every AudioSource found in the scene, including the one Start adds, not only this
    /// fighter's.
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
    /// Loads the clip by path from a Resources folder and starts it looping at volume 0, so each
    /// caller sets the volume to 1 right after the call.
    /// </summary>
    void playSound(string clip)
    {
        clipTarget = Resources.Load(clip) as AudioClip;
        // A clip already playing goes on, and the win music, once started, is kept.
        if (soundTarget.isPlaying && (soundTarget.clip == clipTarget || soundTarget.clip.name == "win"))
        {
            return;
        }
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        // The volume drops to 0 on every clip change, and the caller's volume of 1 follows in the
        // same frame, so the new clip is heard at once.
        soundTarget.volume = 0f;
        soundTarget.Play();
    }
    void Awake()
    {

        // Update reads the slider values directly, so these fields are only seeded here.
        currentHPLegend = startingHPLegend;
        currentHPFuture = startingHPFuture;
    }

    void Start()
    {
        // Adds a fresh AudioSource at runtime, replacing any soundTarget set in the Inspector;
        // playSound uses this one.
        soundTarget = gameObject.AddComponent<AudioSource>();
        soundTarget.volume = 0f;
        anim = GetComponent<Animator>();
        
    }

    // Update is called once per frame
    void Update()
    {
        // Exactly 3 units passes neither check, so nothing happens at that distance.
        if (dragon != null && Vector3.Distance(dragon.position, transform.position) < 3)
        {
            // Each opponent is checked on its own, so several near ones replay the same state
            // within one frame.
            anim.Play("atcblack");
        }
        // Any one opponent past 3 units keeps "fight" playing; playSound does not restart it.
        if (dragon != null && Vector3.Distance(dragon.position, transform.position) > 3)
        {
            // For example, with dragon at 2 units and artorias at 6, this frame both plays
            // "atcblack" and keeps the fight music, because the near and far checks are
            // independent.
            playSound("sounds/fight");
            soundTarget.volume = 1f;
        }
        if (artorias != null && Vector3.Distance(artorias.position, transform.position) < 3)
        {
            anim.Play("atcblack");
        }
        if (artorias != null && Vector3.Distance(artorias.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1f;
        }
        if (blue != null && Vector3.Distance(blue.position, transform.position) < 3)
        {
            anim.Play("atcblack");
        }
        if (blue != null && Vector3.Distance(blue.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1f;
        }
        if (dwarf != null && Vector3.Distance(dwarf.position, transform.position) < 3)
        {
            anim.Play("atcblack");
        }
        if (dwarf != null && Vector3.Distance(dwarf.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1f;
        }
        if (katana != null && Vector3.Distance(katana.position, transform.position) < 3)
        {
            anim.Play("atcblack");
        }
        if (katana != null && Vector3.Distance(katana.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1f;
        }
        if (devil != null && Vector3.Distance(devil.position, transform.position) < 3)
        {
            anim.Play("atcblack");
        }
        if (devil != null && Vector3.Distance(devil.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1f;
        }
        if (hell != null && Vector3.Distance(hell.position, transform.position) < 3)
        {
            anim.Play("atcblack");
        }
        if (hell != null && Vector3.Distance(hell.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1f;
        }
        if (mohawk != null && Vector3.Distance(mohawk.position, transform.position) < 3)
        {
            anim.Play("atcblack");
        }
        if (mohawk != null && Vector3.Distance(mohawk.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1f;
        }
        if (ninja != null && Vector3.Distance(ninja.position, transform.position) < 3)
        {
            anim.Play("atcblack");
        }
        if (ninja != null && Vector3.Distance(ninja.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1f;
        }
        if (ogre != null && Vector3.Distance(ogre.position, transform.position) < 3)
        {
            anim.Play("atcblack");
        }
        if (ogre != null && Vector3.Distance(ogre.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1f;
        }
        // Destroy takes effect at the end of the frame, so the win check below can still run.
        if (HPFuture.value <= 0f) {
            Destroy(this.gameObject);
        }
        if (HPLegend.value <= 0f) {
            // Set after the fight checks, so in a frame where HPLegend is empty the win clip
            // replaces the fight clip.
            playSound("sounds/win");
            soundTarget.volume = 1f;
            // "winblack" is requested after any "atcblack" call earlier in the frame, so it is the
            // last state asked for.
            anim.Play("winblack");
        }
        
    }

}
