/*
 * Plays the atcninja attack state whenever any of thirteen tracked Transforms comes within 5 units
 * of this object, and reacts to two UI sliders reaching zero. Distance never starts music here.
 * Sound comes only from the win clip when HPLegend empties, while an empty HPFuture destroys this
 * object. Update relies on the AudioSource and Animator that Start sets up.
 */
using UnityEngine;
using UnityEngine.UI;




public class hayabusa_attack : MonoBehaviour
    {
        //HP
        public Slider HPFuture;
        public Slider HPLegend;
        public int currentHPFuture;
        public int currentHPLegend;

        public int startingHPFuture = 100;
        public int startingHPLegend = 100;

        //legem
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




        //ninja

        static Animator anim;


    /// <summary>
    /// Replaced in Start by an AudioSource added to this object.
    /// </summary>
    public AudioSource soundTarget;
    public AudioClip clipTarget;
    private AudioSource[] allAudioSources;



    /// <summary>
    /// Stops every active AudioSource in the scene, whatever object it sits on.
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
        clipTarget = (AudioClip)Resources.Load(name);
        // A clip already playing goes on.
        if (soundTarget.isPlaying && soundTarget.clip == clipTarget)
        {
            return;
        }
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        // Each new clip starts silent; the caller raises the volume afterwards.
        soundTarget.volume = 0;
        soundTarget.Play();

    }



    /// <summary>
    /// Sets the integer HP counters before any Start runs; Update checks the sliders instead.
    /// </summary>
    void Awake()
        {

            currentHPLegend = startingHPLegend;
            currentHPFuture = startingHPFuture;
        }



        void Start()
    {

        soundTarget = gameObject.AddComponent<AudioSource>();
        soundTarget.volume = 0;




        // anim is a static field, so all instances of this class share it, and the last Start to
        // run assigns it.
        anim = GetComponent<Animator>();




    }








    void Update () {

        // Each target is tested on its own. One at 4.9 units plays the attack and one at 5 does
        // not; several near targets simply repeat the same Play call in one frame.
        if(alice != null && Vector3.Distance(alice.position, transform.position) < 5)
        {
            anim.Play("atcninja");

           

        }

        if (balmond != null && Vector3.Distance(balmond.position, transform.position) < 5)
        {
            anim.Play("atcninja");

           

        }

        if (estes != null && Vector3.Distance(estes.position, transform.position) < 5)
        {
               anim.Play("atcninja");

            
        }

        if (franco != null && Vector3.Distance(franco.position, transform.position) < 5)
        {
            anim.Play("atcninja");

            
        }

        if (gord != null && Vector3.Distance(gord.position, transform.position) < 5)
        {
            anim.Play("atcninja");

          
        }

        if (hylos != null && Vector3.Distance(hylos.position, transform.position) < 5)
        {
            anim.Play("atcninja");
            
        }

        if (lapulapu != null && Vector3.Distance(lapulapu.position, transform.position) < 5)
        {
            anim.Play("atcninja");
           
        }

        if (martis != null && Vector3.Distance(martis.position, transform.position) < 5)
        {
            anim.Play("atcninja");
            
        }

        if (minotaur != null && Vector3.Distance(minotaur.position, transform.position) < 5)
        {
            anim.Play("atcninja");
           
        }

        if (rafaela != null && Vector3.Distance(rafaela.position, transform.position) < 5)
        {
            anim.Play("atcninja");
           
        }

        if (valir != null && Vector3.Distance(valir.position, transform.position) < 5)
        {
            anim.Play("atcninja");
          
        }

        if (yisunshin != null && Vector3.Distance(yisunshin.position, transform.position) < 5)
        {
            anim.Play("atcninja");
           
        }

        if (zhask != null && Vector3.Distance(zhask.position, transform.position) < 5)
        {
            anim.Play("atcninja");
           
        }

        // Destroy is deferred to the end of the frame, so the HPLegend check below still runs this
        // frame and can start the win clip on the object being removed.
        if (HPFuture.value <= 0)
        {
            Destroy(gameObject);
          
        }

        if (HPLegend.value <= 0)
        {
            // Runs each frame while HPLegend stays at or below 0; the win clip starts once. Volume
            // is set after playSound because it zeroes it.
            playSound("sounds/win");
            soundTarget.volume = 1;
            anim.Play("waitninja");

        }



    }
   


    
}
