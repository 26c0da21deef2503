/*
 * Plays the atcsun attack state whenever any of thirteen tracked Transforms is within 5 units of
 * this object, and reacts to two UI sliders reaching zero. An empty HPFuture destroys this object;
 * an empty HPLegend starts the looping win clip at full volume and the winsun state. Distance
 * never starts music, and Update relies on the AudioSource and Animator that Start sets up.
 */
using UnityEngine;
using UnityEngine.UI;




public class sun_attack : MonoBehaviour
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
        /// Replaced in Start by an AudioSource added to this object, so an Inspector value is not
        /// kept.
        /// </summary>
        public AudioSource soundTarget;
        public AudioClip clipTarget;
        private AudioSource[] allAudioSources;



        /// <summary>
        /// Stops every active AudioSource in the scene, on any object.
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
            // Every clip change starts at volume 0; the caller sets the level it wants afterwards.
            soundTarget.volume = 0;
            soundTarget.Play();

        }



        /// <summary>
        /// Awake runs before any Start, so the integer counters hold the starting values; Update
        /// reads the sliders, not these.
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




            // anim is static, so all instances of this class share one Animator, and the last
            // Start to run assigns it.
            anim = GetComponent<Animator>();


          
        }







        void Update()
        {

            // A target at 4.9 units plays the attack, and one at 5 or beyond does not. Each check
            // is separate, so several near targets repeat the same Play call in one frame.
            if (alice != null && Vector3.Distance(alice.position, transform.position) < 5)
            {
                anim.Play("atcsun");



            }

            if (balmond != null && Vector3.Distance(balmond.position, transform.position) < 5)
            {
                anim.Play("atcsun");



            }

            if (estes != null && Vector3.Distance(estes.position, transform.position) < 5)
            {
                anim.Play("atcsun");


            }

            if (franco != null && Vector3.Distance(franco.position, transform.position) < 5)
            {
                anim.Play("atcsun");


            }

            if (gord != null && Vector3.Distance(gord.position, transform.position) < 5)
            {
                anim.Play("atcsun");


            }

            if (hylos != null && Vector3.Distance(hylos.position, transform.position) < 5)
            {
                anim.Play("atcsun");


            }

            if (lapulapu != null && Vector3.Distance(lapulapu.position, transform.position) < 5)
            {
                anim.Play("atcsun");


            }

            if (martis != null && Vector3.Distance(martis.position, transform.position) < 5)
            {
                anim.Play("atcsun");


            }

            if (minotaur != null && Vector3.Distance(minotaur.position, transform.position) < 5)
            {
                anim.Play("atcsun");


            }

            if (rafaela != null && Vector3.Distance(rafaela.position, transform.position) < 5)
            {
                anim.Play("atcsun");


            }

            if (valir != null && Vector3.Distance(valir.position, transform.position) < 5)
            {
                anim.Play("atcsun");


            }

            if (yisunshin != null && Vector3.Distance(yisunshin.position, transform.position) < 5)
            {
                anim.Play("atcsun");


            }

            if (zhask != null && Vector3.Distance(zhask.position, transform.position) < 5)
            {
                anim.Play("atcsun");


            }

            // Destroy is deferred to the end of the frame, so the HPLegend check below still runs
            // this frame.
            if (HPFuture.value <= 0)
            {
                Destroy(gameObject);
                
            }
           
            // Runs every frame the slider stays at or below 0; the win clip starts once. Volume is
            // raised after playSound because it resets it to 0.
            if(HPLegend.value <= 0)
            { 
                playSound("sounds/win");
                soundTarget.volume = 1;

                // This comes after the attack checks, so in a frame where HPLegend is empty and a
                // target is near, winsun is the last state requested.
                anim.Play("winsun");
            }
          

        }
       
    }
