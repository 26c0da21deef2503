/*
 * Drives one fighter's attack animation, music and victory from checks made every frame. Update
 * measures the distance to each of up to ten rival transforms. A rival nearer than 3 units plays
 * the attack state, and one farther than 3 starts the looping fight clip through playSound. An
 * empty HPFuture slider destroys this object, and an empty HPLegend slider switches to the win
 * clip and the victory state. Start must run before Update, since it creates the AudioSource and
 * fetches the Animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class attack_of_firesword : MonoBehaviour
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
    public Transform mohawk;
    public Transform devil;
    public Transform hell;
    public Transform ninja;
    public Transform ogre;
    static Animator anim;
    /// <summary>
    /// This is public, but Start overwrites it with a newly added AudioSource, so any source set in
    /// the inspector is not the one played.
    /// </summary>
    public AudioSource soundTarget;
    public AudioClip clipTarget;
    AudioSource[] allAudioSources;

    /// <summary>
    /// Finds every active AudioSource in the scene, this object's own included, and stops each one.
    /// </summary>
    void StopAllAudio() {
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audioS in allAudioSources) {
            audioS.Stop();
        }
    }

    /// <summary>
    /// Loads the clip at the given Resources path, then restarts the source with it, looping, at
    /// volume 0. Callers set the volume to 1 straight after, so the clip becomes audible within the
    /// same frame.
    /// </summary>
    void playSound(string a)
    {
        clipTarget = (AudioClip)Resources.Load(a);
        // A clip already playing goes on, and the win music, once started, is kept.
        if (soundTarget.isPlaying && (soundTarget.clip == clipTarget || soundTarget.clip.name == "win"))
        {
            return;
        }
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        soundTarget.volume = 0;
        soundTarget.Play();
    }

    void Awake()
    {
        currentHPLegend = startingHPLegend;
        currentHPFuture = startingHPFuture;
    }
    void Start ()
    {
        // The new source starts silent, so nothing is heard until playSound is first called and
        // its caller raises the volume.
        soundTarget = gameObject.AddComponent<AudioSource>();
        soundTarget.volume = 0;
        anim = GetComponent<Animator>();
    }

    void Update ()
    {
        // A rival exactly 3 units away passes neither this test nor the next, so that frame
        // neither attacks nor touches the music. A null reference skips both tests.
        if (dragon != null && Vector3.Distance(dragon.transform.position, transform.position) < 3)
        {
            anim.Play("atcfire");
        }
        if (dragon != null && Vector3.Distance(dragon.transform.position, transform.position) > 3)
        {
            // This runs for each distant rival on every frame; playSound starts the clip only once, so
            // with rivals apart the loop plays on.
            playSound("sounds/fight");
            // When playSound starts a clip it leaves the volume at 0, and this line makes the clip
            // audible. When the clip is already playing, this only sets 1 again.
            soundTarget.volume = 1;
        }
        if (artorias != null && Vector3.Distance(artorias.transform.position, transform.position) < 3)
        {
            anim.Play("atcfire");
        }
        if (artorias != null && Vector3.Distance(artorias.transform.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1;
        }
        if (blue != null && Vector3.Distance(blue.transform.position, transform.position) < 3)
        {
            anim.Play("atcfire");
        }
        if (blue != null && Vector3.Distance(blue.transform.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1;
        }
        if (dwarf != null && Vector3.Distance(dwarf.transform.position, transform.position) < 3)
        {
            anim.Play("atcfire");
        }
        if (dwarf != null && Vector3.Distance(dwarf.transform.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1;
        }
        if (katana != null && Vector3.Distance(katana.transform.position, transform.position) < 3)
        {
            anim.Play("atcfire");
        }
        if (katana != null && Vector3.Distance(katana.transform.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1;
        }
        if (devil != null && Vector3.Distance(devil.transform.position, transform.position) < 3)
        {
            anim.Play("atcfire");
        }
        if (devil != null && Vector3.Distance(devil.transform.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1;
        }
        if (hell != null && Vector3.Distance(hell.transform.position, transform.position) < 3)
        {
            anim.Play("atcfire");
        }
        if (hell != null && Vector3.Distance(hell.transform.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1;
        }
        if (mohawk != null && Vector3.Distance(mohawk.transform.position, transform.position) < 3)
        {
            anim.Play("atcfire");
        }
        if (mohawk != null && Vector3.Distance(mohawk.transform.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1;
        }
        if (ninja != null && Vector3.Distance(ninja.transform.position, transform.position) < 3)
        {
            anim.Play("atcfire");
        }
        if (ninja != null && Vector3.Distance(ninja.transform.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1;
        }
        if (ogre != null && Vector3.Distance(ogre.transform.position, transform.position) < 3)
        {
            anim.Play("atcfire");
        }
        if (ogre != null && Vector3.Distance(ogre.transform.position, transform.position) > 3)
        {
            playSound("sounds/fight");
            soundTarget.volume = 1;
        }



        // Destroy takes effect after this frame's Update, so the HPLegend check below still runs
        // in the same frame.
        if (HPFuture.value <= 0)
        {
            Destroy(gameObject);
        }
        // Nothing latches this state, so while the bar stays empty the win clip is asked for and the
        // victory animation is played again on every frame.
        if (HPLegend.value <= 0)
        {
            // The win clip differs from the fight clip, so the first call here replaces the fight
            // music. After that, the win exception in playSound stops the distance checks above
            // from switching back.
            playSound("sounds/win");
            soundTarget.volume = 1;
            anim.Play("winfire");
        }
    }
}
