/*
 * Plays an attack animation and fight music based on the distances between this object and ten
 * tracked Transforms, and reacts to two UI sliders reaching zero. Each frame, every assigned
 * target within 3 units plays the atcninja state, and every target beyond 3 units requests the
 * looping fight2 clip at full volume; playSound keeps one AudioSource and restarts it only when
 * the clip changes. After those checks, an empty HPLegend silences the music and destroys this
 * object, while an empty HPFuture switches to the win clip and the waitninja state. Update relies
 * on the AudioSource and Animator that Start sets up.
 */
using UnityEngine;
using UnityEngine.UI;




    public class attack_of_ninja : MonoBehaviour
    {
        //HP
        public Slider HPFuture;
        public Slider HPLegend;
        public int currentHPFuture;
        public int currentHPLegend;

        public int startingHPFuture = 100;
        public int startingHPLegend = 100;

    //legem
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




    //ninja

    static Animator anim;
    





    public AudioSource soundTarget;
    public AudioClip clipTarget;
    private AudioSource[] allAudioSources;



    /// <summary>
    /// Stops every active AudioSource in the scene, on any object, not just soundTarget.
    /// </summary>
    void StopAllAudio()
    {
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audioS in allAudioSources)
        {
            audioS.Stop();
        }
    }

    void playSound(string name)
    {
        // The path is looked up under a Resources folder. Play starts the clip from its beginning,
        // so it is started only when it is not already playing.
        clipTarget = (AudioClip)Resources.Load(name);
        // A clip already playing goes on, and the win music, once started, is kept.
        if (soundTarget.isPlaying && (soundTarget.clip == clipTarget || soundTarget.clip.name == "win"))
        {
            return;
        }
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        // Volume is zeroed on every clip change, so callers set the volume they want right after
        // calling.
        soundTarget.volume = 0;
        soundTarget.Play();

    }



    /// <summary>
    /// Awake runs before any Start, so the integer counters hold their starting values from the
    /// first frame; Update itself reads only the sliders.
    /// </summary>
    void Awake() {

        currentHPLegend = startingHPLegend;
        currentHPFuture = startingHPFuture;
    }

   void Start()
   {

       // A new AudioSource is added here, so any source assigned in the Inspector is replaced.
       soundTarget = gameObject.AddComponent<AudioSource>();
       soundTarget.volume = 0;


       // anim is static, so every instance of this class shares one Animator reference, and the
       // last Start to run sets it.
       anim = GetComponent<Animator>();
   }




    



      void Update () {

        // A target exactly 3 units away matches neither test. At 2 units it plays the attack; at 4
        // units it asks for fight2 at volume 1. When one target is near and another is far, both
        // happen in the same frame.
        if(black != null && Vector3.Distance(black.position, transform.position) < 3)
        {
            anim.Play("atcninja");
            
        }
        if (black != null && Vector3.Distance(black.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1;
        }

        if (bluelight != null && Vector3.Distance(bluelight.position, transform.position) < 3)
        {
            anim.Play("atcninja");
        }
        if (bluelight != null && Vector3.Distance(bluelight.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1;
        }

        if (giant != null && Vector3.Distance(giant.position, transform.position) < 3)
        {
            anim.Play("atcninja");
        }
        if (giant != null && Vector3.Distance(giant.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1;
        }

        if (heavy != null && Vector3.Distance(heavy.position, transform.position) < 3)
        {
            anim.Play("atcninja");
        }
        if (heavy != null && Vector3.Distance(heavy.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1;
        }

        if (master != null && Vector3.Distance(master.position, transform.position) < 3)
        {
            anim.Play("atcninja");
        }
        if (master != null && Vector3.Distance(master.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1;
        }

        if (divine != null && Vector3.Distance(divine.position, transform.position) < 3)
        {
            anim.Play("atcninja");
        }
        if (divine != null && Vector3.Distance(divine.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1;
        }

        if (zhong != null && Vector3.Distance(zhong.position, transform.position) < 3)
        {
            anim.Play("atcninja");
        }
        if (zhong != null && Vector3.Distance(zhong.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1;
        }

        if (jalrevo != null && Vector3.Distance(jalrevo.position, transform.position) < 3)
        {
            anim.Play("atcninja");
        }
        if (jalrevo != null && Vector3.Distance(jalrevo.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1;
        }

        if (firesword != null && Vector3.Distance(firesword.position, transform.position) < 3)
        {
            anim.Play("atcninja");
        }
        if (firesword != null && Vector3.Distance(firesword.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1;
        }

        if (sattan != null && Vector3.Distance(sattan.position, transform.position) < 3)
        {
            anim.Play("atcninja");
        }
        if (sattan != null && Vector3.Distance(sattan.position, transform.position) > 3)
        {
            playSound("sounds/fight2");
            soundTarget.volume = 1;
        }







      
        // Destroy takes effect at the end of the frame, so the HPFuture check below still runs
        // this frame.
        if(HPLegend.value <= 0)
        {
            soundTarget.volume = 0;

         


            Destroy(gameObject);


        }

        if (HPFuture.value <= 0)
        {
            // Once win is playing, the guard in playSound keeps it, so later fight2 requests from
            // far targets only set the volume to 1.
            playSound("sounds/win");
            soundTarget.volume = 1;

            anim.Play("waitninja");
        }





    }
   


}
