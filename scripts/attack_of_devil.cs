/*
 * Drives a boss that fights the listed heroes and switches its music with their distance and the
 * health sliders. Each frame, every assigned hero is checked against a 3-unit radius. Inside it,
 * the "atcdevil" animation plays; outside it, the looping fight2 music plays at full volume. After
 * the hero checks, HPLegend at or below 0 silences and destroys the object, and HPFuture at or
 * below 0 switches to the win music and "windevil". playSound keeps the win clip once it plays, so
 * later fight2 requests in the same loop cannot replace it. Start must run first to create the
 * audio source and cache the Animator.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.UI;
 
public class attack_of_devil : MonoBehaviour {
	/// <summary>
	/// Both sliders must be assigned, because Update reads their value every frame without a null
	/// check.
	/// </summary>
	public Slider HPFuture;
	public Slider HPLegend;

	// Variables for health
	public int startingHPFuture = 100;
	/// <summary>
	/// Only Awake sets these ints; Update decides health from the sliders instead.
	/// </summary>
	public int currentHPFuture;
	public int startingHPLegend = 100;
	public int currentHPLegend;

	// Kims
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
	/// <summary>
	/// Static, so all attack_of_devil instances share one reference, and the last Start to run sets
	/// it.
	/// </summary>
	private static Animator anim;
	//Sound Variable
	public AudioSource soundTarget;
	public AudioClip clipTarget;
	AudioSource[] allAudioSources;
	/// <summary>
	/// Stops each active AudioSource in the scene, not only this object's.
	/// </summary>
	void StopAllAudio() {
		allAudioSources = FindObjectsOfType (typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources) {
			audioS.Stop ();
		}
	}
	/// <summary>
	/// Loads the clip by Resources path and starts it looping at volume 0. Callers then raise the
	/// volume in the same frame.
	/// </summary>
	void playSound (string clipString)
	{
		clipTarget = (AudioClip)Resources.Load(clipString);
		// A clip already playing goes on, and the win music, once started, is kept.
		if (soundTarget.isPlaying && (soundTarget.clip == clipTarget || soundTarget.clip.name == "win"))
		{
			// isPlaying is tested first, so clip.name is read only while a clip is loaded and
			// playing.
			return;
		}
		// This line is reached when nothing plays or a different non-win clip plays. For example,
		// fight2 playing with win requested swaps to win; win playing with fight2 requested
		// returned above.
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		soundTarget.volume = 0f;
		soundTarget.Play ();
	}

	void Awake () 
	{
		
		currentHPLegend = startingHPLegend;
		currentHPFuture = startingHPFuture;
	}

	// Use this for initialization
	void Start ()
	{
		// Replaces any Inspector-assigned soundTarget with a new source on this object.
		soundTarget = gameObject.AddComponent<AudioSource>();
		soundTarget.volume = 0f;
		// The object needs an Animator, or anim stays null and Play throws in Update.
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// At exactly 3 units neither check of a pair fires, so that hero neither triggers the
		// attack nor starts the music. Every listed Transform must be assigned; a gone card is skipped.
		if (black != null && Vector3.Distance (black.position, transform.position) < 3) {
			// A hero at 2.5 units plays the attack here; one at 3.5 units reaches the next check
			// instead.
			anim.Play ("atcdevil");
		}
		// Several far heroes each request fight2 in one frame. The early return in playSound keeps
		// it from restarting while it plays.
		if (black != null && Vector3.Distance (black.position, transform.position) > 3) {
			playSound ("sounds/fight2");
			// Set after the call, because playSound leaves a newly started clip at volume 0.
			soundTarget.volume = 1f;
		}
		if (bluelight != null && Vector3.Distance (bluelight.position, transform.position) < 3) {
			anim.Play ("atcdevil");
		}
		if (bluelight != null && Vector3.Distance (bluelight.position, transform.position) > 3) {
			playSound ("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (giant != null && Vector3.Distance (giant.position, transform.position) < 3) {
			anim.Play ("atcdevil");
		}
		if (giant != null && Vector3.Distance (giant.position, transform.position) > 3) {
			playSound ("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (heavy != null && Vector3.Distance (heavy.position, transform.position) < 3) {
			anim.Play ("atcdevil");
		}
		if (heavy != null && Vector3.Distance (heavy.position, transform.position) > 3) {
			playSound ("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (master != null && Vector3.Distance (master.position, transform.position) < 3) {
			anim.Play ("atcdevil");
		}
		if (master != null && Vector3.Distance (master.position, transform.position) > 3) {
			playSound ("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (divine != null && Vector3.Distance (divine.position, transform.position) < 3) {
			anim.Play ("atcdevil");
		}
		if (divine != null && Vector3.Distance (divine.position, transform.position) > 3) {
			playSound ("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (zhong != null && Vector3.Distance (zhong.position, transform.position) < 3) {
			anim.Play ("atcdevil");
		}
		if (zhong != null && Vector3.Distance (zhong.position, transform.position) > 3) {
			playSound ("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (jalrevo != null && Vector3.Distance (jalrevo.position, transform.position) < 3) {
			anim.Play ("atcdevil");
		}
		if (jalrevo != null && Vector3.Distance (jalrevo.position, transform.position) > 3) {
			playSound ("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (firesword != null && Vector3.Distance (firesword.position, transform.position) < 3) {
			anim.Play ("atcdevil");
		}
		if (firesword != null && Vector3.Distance (firesword.position, transform.position) > 3) {
			playSound ("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (sattan != null && Vector3.Distance (sattan.position, transform.position) < 3) {
			anim.Play ("atcdevil");
		}
		if (sattan != null && Vector3.Distance (sattan.position, transform.position) > 3) {
			playSound ("sounds/fight2");
			soundTarget.volume = 1f;
		}
		// Destroy is deferred until the frame ends, so the HPFuture check below still runs this
		// frame.
		if (HPLegend.value <= 0) 
		{
			// This also mutes any fight2 or win music that is playing.
			soundTarget.volume = 0f;
			Destroy(this.gameObject);
		}
		if (HPFuture.value <= 0) 
		{
			// On the first such frame this swaps fight2 for win. From then on, the fight2 requests
			// above return early while win plays.
			playSound ("sounds/win");
			soundTarget.volume = 1f;
			anim.Play ("windevil");
		}

	}

}
