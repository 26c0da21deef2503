/*
 * Plays this fighter's attack animation whenever any of thirteen opponent transforms comes within
 * 5 units, and reacts to two health sliders it only reads. Start creates the AudioSource and
 * fetches the Animator that Update uses. No fight music is requested; the only clip asked for is
 * the win clip once HPFuture reaches zero, while HPLegend at or below zero silences and destroys
 * this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class franco_attack : MonoBehaviour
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
	/// Static, so every franco_attack instance shares one Animator, set by whichever instance runs
	/// Start last.
	/// </summary>
	private static Animator anim;

	public AudioSource soundTarget;
	public AudioClip clipTarget;
	AudioSource[] allAudioSources;

	void StopAllAudio()
	{
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources)
		{
			audioS.Stop();
		}
	}

	/// <summary>
	/// Loads the clip from a Resources path and restarts it looping only when it differs from the
	/// playing clip; new starts begin at volume 0, so the caller raises it.
	/// </summary>
	void playSound (string soundName)
	{
		clipTarget = (AudioClip)Resources.Load (soundName);
		// A clip already playing goes on.
		if (soundTarget.isPlaying && soundTarget.clip == clipTarget)
		{
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		soundTarget.volume = 0;
		soundTarget.Play ();
	}

	void Awake()
	{
		// Set the players health to the maximum.
		currentHPLegend = startingHPLegend;
		currentHPFuture = startingHPFuture;

	}


	void Start () 
	{
		// Each Start adds a new AudioSource, replacing any soundTarget from the Inspector, and
		// keeps it silent until a clip is requested.
		soundTarget = gameObject.AddComponent<AudioSource> ();
		soundTarget.volume = 0;
		anim = GetComponent<Animator>();
	}


	void Update () 
	{

		// Skipped for unassigned or destroyed slots. At 4.9 units the attack state plays; at
		// exactly 5.0 or beyond nothing happens for this opponent.
		if (akai != null && Vector3.Distance (akai.position, transform.position) < 5.0f) {
			anim.Play ("atcmohawk");

		}

		if (alucard != null && Vector3.Distance (alucard.position, transform.position) < 5.0f) {
			anim.Play ("atcmohawk");

		}

		if (argus != null && Vector3.Distance (argus.position, transform.position) < 5.0f) {
			anim.Play ("atcmohawk");

		}

		if (eudora != null && Vector3.Distance (eudora.position, transform.position) < 5.0f) {
			anim.Play ("atcmohawk");

		}

		if (fanny != null && Vector3.Distance (fanny.position, transform.position) < 5.0f) {
			anim.Play ("atcmohawk");

		}

		if (gusion != null && Vector3.Distance (gusion.position, transform.position) < 5.0f) {
			anim.Play ("atcmohawk");

		}

		if (hayabusa != null && Vector3.Distance (hayabusa.position, transform.position) < 5.0f) {
			anim.Play ("atcmohawk");

		}

		if (karina != null && Vector3.Distance (karina.position, transform.position) < 5.0f) {
			anim.Play ("atcmohawk");

		}

		if (moskov != null && Vector3.Distance (moskov.position, transform.position) < 5.0f) {
			anim.Play ("atcmohawk");

		}

		if (saber != null && Vector3.Distance (saber.position, transform.position) < 5.0f) {
			anim.Play ("atcmohawk");

		}

		if (sun != null && Vector3.Distance (sun.position, transform.position) < 5.0f) {
			anim.Play ("atcmohawk");

		}

		if (tigreal != null && Vector3.Distance (tigreal.position, transform.position) < 5.0f) {
			anim.Play ("atcmohawk");

		}

		if (zilong != null && Vector3.Distance (zilong.position, transform.position) < 5.0f) {
			anim.Play ("atcmohawk");

		}
			

		// Destroy is deferred to the end of the frame, so the HPFuture check below still runs this
		// Update.
		if (HPLegend.value <= 0) 
		{
			soundTarget.volume = 0;
			Destroy (gameObject);
		}

		// Asks for the win clip each frame while the opponent's bar stays at zero; it starts once.
		if (HPFuture.value <= 0) 
		{
			playSound("sounds/win");
			soundTarget.volume = 1;
			anim.Play ("waitmohawk");
		}

	}

}
