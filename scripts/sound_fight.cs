/*
 * Controls the volume of one looping fight clip from the distances between this object and
 * thirteen tracked Transforms. Each assigned target is checked in a fixed order against two
 * thresholds: farther than 5 units sets the volume to 1, farther than 5.5 sets it back to 0, and 5
 * or less leaves it as it was. Because every pair writes the same field, the last target in the
 * order that lies beyond 5 units decides the volume left at the end of the frame. Update relies on
 * the AudioSource that Start adds.
 */
using UnityEngine;
using UnityEngine.UI;

    public class sound_fight : MonoBehaviour
    {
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







        /// <summary>
        /// Overwritten in Start by a new AudioSource on this object, which starts silent.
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
            // Loaded from a Resources folder on each call; Play restarts the clip from its
            // beginning, so it is called only when the clip is not already playing.
            clipTarget = (AudioClip)Resources.Load(name);
            // A clip already playing goes on.
            if (soundTarget.isPlaying && soundTarget.clip == clipTarget)
            {
                return;
            }
            soundTarget.clip = clipTarget;
            soundTarget.loop = true;
            soundTarget.playOnAwake = false;
            // Zeroing here means a first call starts the clip silent; Update then writes the
            // volume it wants.
            soundTarget.volume = 0;
            soundTarget.Play();

        }







        /// <summary>
        /// No clip is assigned here; the first playSound call in Update loads and starts fight.
        /// </summary>
        void Start()
        {

            soundTarget = gameObject.AddComponent<AudioSource>();
            soundTarget.volume = 0;


          
        }








        /// <summary>
        /// Every figure field must be assigned; one whose card is gone is skipped.
        /// </summary>
        void Update()
        {

            // Worked example: alice at 5.2 units passes the first test and sets volume 1 but fails
            // the second, so 1 stays. At 6 units both tests pass and the pair leaves 0. At 4 units
            // neither runs.
            if (alice != null && Vector3.Distance(alice.position, transform.position) > 5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 1;

            }
            // Once fight is looping, this playSound call returns at once, so only the volume
            // change has effect.
            if (alice != null && Vector3.Distance(alice.position, transform.position) > 5.5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 0;

            }

            // Later pairs override earlier ones. With alice at 5.2 and balmond at 7, alice sets 1
            // and balmond then sets 0, so the frame ends silent unless a later target lies between
            // 5 and 5.5.
            if (balmond != null && Vector3.Distance(balmond.position, transform.position) > 5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 1;

            }
            if (balmond != null && Vector3.Distance(balmond.position, transform.position) > 5.5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 0;

            }

            if (estes != null && Vector3.Distance(estes.position, transform.position) > 5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 1;

            }
            // A target at exactly 5.5 units fails this strict test, so its pair leaves the volume
            // at 1.
            if (estes != null && Vector3.Distance(estes.position, transform.position) > 5.5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 0;

            }

            if (franco != null && Vector3.Distance(franco.position, transform.position) > 5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 1;

            }
            if (franco != null && Vector3.Distance(franco.position, transform.position) > 5.5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 0;

            }

            if (gord != null && Vector3.Distance(gord.position, transform.position) > 5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 1;

            }
            if (gord != null && Vector3.Distance(gord.position, transform.position) > 5.5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 0;

            }

            // The pairs differ only in the Transform they read. Adding a target means copying a
            // pair, and its place in the order sets its priority.
            if (hylos != null && Vector3.Distance(hylos.position, transform.position) > 5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 1;

            }
            if (hylos != null && Vector3.Distance(hylos.position, transform.position) > 5.5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 0;

            }

            // Targets within 5 units write nothing, so they neither raise nor lower the volume; if
            // every assigned target is that close, the volume from the previous frame stays.
            if (lapulapu != null && Vector3.Distance(lapulapu.position, transform.position) > 5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 1;

            }
            if (lapulapu != null && Vector3.Distance(lapulapu.position, transform.position) > 5.5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 0;

            }

            if (martis != null && Vector3.Distance(martis.position, transform.position) > 5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 1;

            }
            if (martis != null && Vector3.Distance(martis.position, transform.position) > 5.5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 0;

            }

            if (minotaur != null && Vector3.Distance(minotaur.position, transform.position) > 5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 1;

            }
            if (minotaur != null && Vector3.Distance(minotaur.position, transform.position) > 5.5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 0;

            }

            if (rafaela != null && Vector3.Distance(rafaela.position, transform.position) > 5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 1;

            }
            if (rafaela != null && Vector3.Distance(rafaela.position, transform.position) > 5.5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 0;

            }

            if (valir != null && Vector3.Distance(valir.position, transform.position) > 5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 1;

            }
            if (valir != null && Vector3.Distance(valir.position, transform.position) > 5.5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 0;

            }

            if (yisunshin != null && Vector3.Distance(yisunshin.position, transform.position) > 5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 1;

            }
            if (yisunshin != null && Vector3.Distance(yisunshin.position, transform.position) > 5.5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 0;

            }

            // zhask is checked last, so when it is beyond 5 units its pair alone sets the final
            // volume for the frame.
            if (zhask != null && Vector3.Distance(zhask.position, transform.position) > 5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 1;

            }
            // A null target is skipped by both tests, so removing one only drops its pair from the
            // order.
            if (zhask != null && Vector3.Distance(zhask.position, transform.position) > 5.5)
            {
                playSound("sounds/fight");
                soundTarget.volume = 0;

            }


        }



    }
