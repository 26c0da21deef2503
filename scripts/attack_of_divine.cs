/*
 * Drives one fighter against ten opponent transforms. Each frame, an opponent nearer than 3 units
 * plays the attack state, and one farther than 3 starts looping fight music at full volume. A
 * single AudioSource, added in Start, is fed by playSound, which loads clips from Resources and
 * holds on to the win music once it has begun. When the first slider is empty this object is
 * destroyed, and when the second is empty the win music and win state play. The integer health
 * fields are seeded in Awake, but only the sliders are read here.
 */
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public class attack_of_divine : MonoBehaviour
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
	/// Static, so all instances of this class share one Animator, and the last Start to run decides
	/// which object receives the states played below.
	/// </summary>
	private static Animator anim;

	public AudioSource soundTarget;
	public AudioClip clipTarget;
	private AudioSource[] allAudioSources;
	/// <summary>
	/// Stops each AudioSource that FindObjectsOfType returns, including sources on other objects.
	/// </summary>
	void StopAllAudio(){
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources) {
			audioS.Stop();
		}
	}
	/// <summary>
	/// Starts the clip at volume 0 unless it already plays, so each caller sets the loudness after.
	/// </summary>
	void playSound(string name){
		clipTarget = (AudioClip) Resources.Load (name);
		// A clip already playing goes on, and the win music, once started, is kept.
		if (soundTarget.isPlaying && (soundTarget.clip == clipTarget || soundTarget.clip.name == "win")) {
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		soundTarget.volume = 0f;
		soundTarget.Play ();
	}
	void Awake()
	{
		currentHPLegend = startingHPLegend;
		currentHPFuture = startingHPFuture;
	}
	// Use this for initialization
	void Start ()
	{

		// Any AudioSource assigned in the inspector is replaced here by a new one on this object,
		// which starts silent.
		soundTarget = gameObject.AddComponent<AudioSource> ();
		soundTarget.volume = 0 ;
		anim = GetComponent<Animator> ();

	}

	// Update is called once per frame
	void Update ()
	{
		// An unassigned or destroyed opponent fails the null check and is skipped. An opponent at
		// exactly 3 units matches neither this test nor the next one, so it changes nothing that
		// frame.
		if(dragon != null && Vector3.Distance(dragon.position,transform.position) < 3){
			anim.Play ("atcdivine");
		}
		// When several opponents are far away, the first playSound call starts the fight clip and
		// the later ones return early, leaving each caller to set the volume back to 1.
		if(dragon != null && Vector3.Distance(dragon.position,transform.position) > 3){
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if(artorias != null && Vector3.Distance(artorias.position,transform.position) < 3){
			anim.Play ("atcdivine");
		}
		if(artorias != null && Vector3.Distance(artorias.position,transform.position) > 3){
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if(blue != null && Vector3.Distance(blue.position,transform.position) < 3){
			anim.Play ("atcdivine");
		}
		if(blue != null && Vector3.Distance(blue.position,transform.position) > 3){
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if(dwarf != null && Vector3.Distance(dwarf.position,transform.position) < 3){
			anim.Play ("atcdivine");
		}
		if(dwarf != null && Vector3.Distance(dwarf.position,transform.position) > 3){
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if(katana != null && Vector3.Distance(katana.position,transform.position) < 3){
			anim.Play ("atcdivine");
		}
		if(katana != null && Vector3.Distance(katana.position,transform.position) > 3){
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if(devil != null && Vector3.Distance(devil.position,transform.position) < 3){
			anim.Play ("atcdivine");
		}
		if(devil != null && Vector3.Distance(devil.position,transform.position) > 3){
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if(hell != null && Vector3.Distance(hell.position,transform.position) < 3){
			anim.Play ("atcdivine");
		}
		if(hell != null && Vector3.Distance(hell.position,transform.position) > 3){
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if(mohawk != null && Vector3.Distance(mohawk.position,transform.position) < 3){
			anim.Play ("atcdivine");
		}
		if(mohawk != null && Vector3.Distance(mohawk.position,transform.position) > 3){
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if(ninja != null && Vector3.Distance(ninja.position,transform.position) < 3){
			anim.Play ("atcdivine");
		}
		if(ninja != null && Vector3.Distance(ninja.position,transform.position) > 3){
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if(ogre != null && Vector3.Distance(ogre.position,transform.position) < 3){
			anim.Play ("atcdivine");
		}
		if(ogre != null && Vector3.Distance(ogre.position,transform.position) > 3){
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		// Destroy is deferred to the end of the frame, so the win check below still runs this
		// frame.
		if (HPFuture.value <= 0)
		{

			Destroy(this.gameObject);
		}
		// Because the fight checks run earlier in the frame, the win clip takes over here on the
		// first empty frame. After that playSound keeps it, and the fight checks only reassert
		// full volume.
		if (HPLegend.value <= 0)
		{
			playSound ("sounds/win");
			soundTarget.volume = 1;

			anim.Play ("windivine");
		}

	}
}
