/*
 * Plays "atcheavy" when any of thirteen opponent Transforms is within 5 units, and responds to two
 * health sliders. Awake sets the current HP fields from the starting values, and Start adds a
 * silent AudioSource and caches the Animator. No fight music is started in Update, so the source
 * stays silent until HPFuture empties. At that point "sounds/win" loops at full volume and
 * "winheavy" plays. An empty HPLegend mutes the source and destroys the object.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class zhask_attack : MonoBehaviour
{

    public Slider HPFuture;
    public Slider HPLegend;


    public int currentHPFuture;
    public int currentHPLegend;
    public int startingHPFuture = 100;
    public int startingHPLegend = 100;

    public Transform akai;
    public Transform alucard;
    public Transform argus;
    public Transform eudora;
    public Transform fanny;

    public Transform gusion;
    public Transform hayabusa;
    public Transform karina;
    public Transform moskov;
    public Transform saber;

    public Transform sun;
    public Transform tigreal;
    public Transform zilong;

    /// <summary>
    /// Because this field is static, all instances of this class share one Animator, set by the
    /// last instance that runs Start.
    /// </summary>
    private static Animator anim;

    public AudioSource soundTarget = null;
    public AudioClip clipTarget = null;
    AudioSource[] allAudioSources;


    /// <summary>
    /// Stops each AudioSource that FindObjectsOfType returns from the scene's active objects.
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
    /// Starts the clip from the beginning at volume 0 unless it already plays.
    /// </summary>
    void playSound(string clipName)
    {
        //load clip
        clipTarget = (AudioClip)Resources.Load(clipName);
        // A clip already playing goes on.
        if (soundTarget.isPlaying && soundTarget.clip == clipTarget)
        {
            return;
        }
        // Setting the clip and calling Play starts it over, and loop keeps it going; with
        // "sounds/win" as the only argument passed, this runs only on the first call.
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        // The caller in Update raises the volume to 1 straight after this silent start.
        soundTarget.volume = 0.0f;
        soundTarget.Play();
    }



    /// <summary>
    /// Awake precedes Start, so the current HP fields hold the starting values, 100 unless changed
    /// in the Inspector, before any frame.
    /// </summary>
    void Awake()
    {
        currentHPLegend = startingHPLegend;
        currentHPFuture = startingHPFuture;
    }

    void Start()
    {
        // Because Start runs before the first Update, soundTarget is set before it is muted or
        // played below.
        soundTarget = gameObject.AddComponent<AudioSource>() as AudioSource;

        soundTarget.volume = 0.0f;

        anim = GetComponent<Animator>();
    }



    void Update()
    {

        // Only distances strictly under 5 count, with no far branch; an opponent at 5.0 or more is
        // ignored, and one at 3 plays the attack state.
        if (akai != null && Vector3.Distance(akai.position, transform.position) < 5f)
        {
            anim.Play("atcheavy");
        }
        if (alucard != null && Vector3.Distance(alucard.position, transform.position) < 5f)
        {
            anim.Play("atcheavy");
        }
        if (argus != null && Vector3.Distance(argus.position, transform.position) < 5f)
        {
            anim.Play("atcheavy");
        }
        if (eudora != null && Vector3.Distance(eudora.position, transform.position) < 5f)
        {
            anim.Play("atcheavy");
        }
        if (fanny != null && Vector3.Distance(fanny.position, transform.position) < 5f)
        {
            anim.Play("atcheavy");
        }
        if (gusion != null && Vector3.Distance(gusion.position, transform.position) < 5f)
        {
            anim.Play("atcheavy");
        }
        if (hayabusa != null && Vector3.Distance(hayabusa.position, transform.position) < 5f)
        {
            anim.Play("atcheavy");
        }
        if (karina != null && Vector3.Distance(karina.position, transform.position) < 5f)
        {
            anim.Play("atcheavy");
        }
        if (moskov != null && Vector3.Distance(moskov.position, transform.position) < 5f)
        {
            anim.Play("atcheavy");
        }
        if (saber != null && Vector3.Distance(saber.position, transform.position) < 5f)
        {
            anim.Play("atcheavy");
        }
        if (sun != null && Vector3.Distance(sun.position, transform.position) < 5f)
        {
            anim.Play("atcheavy");
        }
        if (tigreal != null && Vector3.Distance(tigreal.position, transform.position) < 5f)
        {
            anim.Play("atcheavy");
        }
        if (zilong != null && Vector3.Distance(zilong.position, transform.position) < 5f)
        {
            anim.Play("atcheavy");
        }


        // HPLegend is this fighter's own bar: it is muted at once because Destroy only removes the
        // object at the end of the frame.
        if (HPLegend.value <= 0f)
        {
            soundTarget.volume = 0.0f;
            Destroy(gameObject);

        }

        // This repeats every frame while HPFuture is at or below 0; the tune starts once and goes on.
        if (HPFuture.value <= 0f)
        {
            // This can still run in the same frame as the Destroy above, because the object stays
            // alive until that frame ends.
            playSound("sounds/win");
            soundTarget.volume = 1.0f;
            // Requested after every attack check, so "winheavy" is the last state asked for in the
            // frame.
            anim.Play("winheavy");

        }
    }



}
