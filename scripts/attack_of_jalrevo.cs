/*
 * Drives one fighter from distances and two health sliders. Each frame, Update checks every
 * assigned enemy Transform. An enemy closer than 3 units plays the attack animation, and one
 * farther away keeps looping fight music through playSound. An empty HPFuture slider destroys this
 * object. An empty HPLegend slider switches the music to the win clip and plays the win animation.
 * Start must create the AudioSource and Animator before Update uses them, which Unity's call order
 * ensures.
 */
using UnityEngine;
using UnityEngine.UI;

public class attack_of_jalrevo : MonoBehaviour {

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
	public Transform hell ;
	public Transform mohawk ;
	public Transform ninja ;
	public Transform ogre ;
	static Animator anim;

	public AudioSource soundTarget;
	public AudioClip clipTarget;
	AudioSource[] allAudioSources;

	/// <summary>
	/// Stops each AudioSource that FindObjectsOfType returns, not just this object's own source.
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
	/// Starts the clip from the beginning, unless it already plays, with the source muted, so callers
	/// raise the volume afterwards.
	/// </summary>
	void playSound(string a) {
		// The path is looked up under a Resources folder, and the result is compared by reference
		// with the current clip below.
		clipTarget = (AudioClip)Resources.Load (a);
		// A clip already playing goes on, and the win music, once started, is kept.
		if (soundTarget.isPlaying && (soundTarget.clip == clipTarget || soundTarget.clip.name == "win")) {
			return;
		}
		soundTarget.clip = clipTarget;
		// Looping keeps fight or win music going until a different clip replaces it.
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		soundTarget.volume = 0;
		soundTarget.Play ();
	}

	/// <summary>
	/// Copies the starting values into the int fields. Update reads the sliders, not these fields.
	/// </summary>
	void Awake () {
		currentHPLegend = startingHPLegend;
		currentHPFuture = startingHPFuture;
	}

	// Use this for initialization
	void Start () {
		// Creates a new AudioSource at runtime, so the soundTarget set in the Inspector is
		// replaced.
		soundTarget = gameObject.AddComponent<AudioSource> ();
		soundTarget.volume = 0;
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		// The comparisons are strict: at under 3 units the attack plays, over 3 the music runs,
		// and at exactly 3.0 neither happens. Unassigned slots are skipped by the null checks.
		if (dragon != null && Vector3.Distance (dragon.position, transform.position) < 3) {
			anim.Play ("atczhou");
		}
		if (dragon != null && Vector3.Distance (dragon.position, transform.position) > 3) {
			playSound ("sounds/fight");
			// The volume is raised right after the call, because playSound leaves it at 0 whenever
			// it restarts the source.
			soundTarget.volume = 1;
		}
		if (artorias != null && Vector3.Distance (artorias.position, transform.position) < 3) {
			anim.Play ("atczhou");
		}
		if (artorias != null && Vector3.Distance (artorias.position, transform.position) > 3) {
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if (blue != null && Vector3.Distance (blue.position, transform.position) < 3) {
			anim.Play ("atczhou");
		}
		if (blue != null && Vector3.Distance (blue.position, transform.position) > 3) {
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if (dwarf != null && Vector3.Distance (dwarf.position, transform.position) < 3) {
			anim.Play ("atczhou");
		}
		if (dwarf != null && Vector3.Distance (dwarf.position, transform.position) > 3) {
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if (katana != null && Vector3.Distance (katana.position, transform.position) < 3) {
			anim.Play ("atczhou");
		}
		if (katana != null && Vector3.Distance (katana.position, transform.position) > 3) {
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if (devil != null && Vector3.Distance (devil.position, transform.position) < 3) {
			anim.Play ("atczhou");
		}
		if (devil != null && Vector3.Distance (devil.position, transform.position) > 3) {
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if (hell != null && Vector3.Distance (hell.position, transform.position) < 3) {
			anim.Play ("atczhou");
		}
		if (hell != null && Vector3.Distance (hell.position, transform.position) > 3) {
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if (mohawk != null && Vector3.Distance (mohawk.position, transform.position) < 3) {
			anim.Play ("atczhou");
		}
		if (mohawk != null && Vector3.Distance (mohawk.position, transform.position) > 3) {
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if (ninja != null && Vector3.Distance (ninja.position, transform.position) < 3) {
			anim.Play ("atczhou");
		}
		if (ninja != null && Vector3.Distance (ninja.position, transform.position) > 3) {
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if (ogre != null && Vector3.Distance (ogre.position, transform.position) < 3) {
			anim.Play ("atczhou");
		}
		if (ogre != null && Vector3.Distance (ogre.position, transform.position) > 3) {
			playSound ("sounds/fight");
			soundTarget.volume = 1;
		}
		if (HPFuture.value <= 0) {
			// Destroy takes effect at the end of the frame, so the HPLegend check below still runs
			// this frame.
			Destroy (gameObject);
		}
		if (HPLegend.value <= 0) {
			// Trace: in the first frame fight music is playing, so the clip switches to win. In
			// later frames the fight calls above return early because the playing clip is named
			// win.
			playSound ("sounds/win");
			soundTarget.volume = 1;
			anim.Play ("winzhou");
		}
	}
}
