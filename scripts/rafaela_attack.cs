/*
 * Plays this fighter's attack animation whenever any of thirteen opponent transforms is within 5
 * units, and reacts to two health sliders it only reads. Start provides the AudioSource and the
 * Animator that Update uses. The win clip is the only clip requested, starting once HPFuture
 * reaches zero along with a waiting state, while HPLegend at or below zero silences and destroys
 * this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class rafaela_attack : MonoBehaviour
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
	/// Static, so every rafaela_attack instance shares one Animator, set by the last instance whose
	/// Start ran.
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
	/// Loads the clip from a Resources path and restarts looping playback only for a clip other
	/// than the current one; a new start resets volume to 0, so the caller raises it.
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
		// A new AudioSource is added on each Start, replacing any soundTarget from the Inspector,
		// and stays silent until a clip is requested.
		soundTarget = gameObject.AddComponent<AudioSource> ();
		soundTarget.volume = 0;
		anim = GetComponent<Animator>();
	}


	void Update () 
	{

		// Unassigned or destroyed slots fail the null test. An opponent at 4.5 units triggers the
		// attack state; at exactly 5.0 or more nothing happens.
		if (akai != null && Vector3.Distance (akai.position, transform.position) < 5.0f) {
			anim.Play ("atcrafaela");

		}

		if (alucard != null && Vector3.Distance (alucard.position, transform.position) < 5.0f) {
			anim.Play ("atcrafaela");

		}

		if (argus != null && Vector3.Distance (argus.position, transform.position) < 5.0f) {
			anim.Play ("atcrafaela");

		}

		if (eudora != null && Vector3.Distance (eudora.position, transform.position) < 5.0f) {
			anim.Play ("atcrafaela");

		}

		if (fanny != null && Vector3.Distance (fanny.position, transform.position) < 5.0f) {
			anim.Play ("atcrafaela");

		}

		if (gusion != null && Vector3.Distance (gusion.position, transform.position) < 5.0f) {
			anim.Play ("atcrafaela");

		}

		if (hayabusa != null && Vector3.Distance (hayabusa.position, transform.position) < 5.0f) {
			anim.Play ("atcrafaela");

		}

		if (karina != null && Vector3.Distance (karina.position, transform.position) < 5.0f) {
			anim.Play ("atcrafaela");

		}

		if (moskov != null && Vector3.Distance (moskov.position, transform.position) < 5.0f) {
			anim.Play ("atcrafaela");

		}

		if (saber != null && Vector3.Distance (saber.position, transform.position) < 5.0f) {
			anim.Play ("atcrafaela");

		}

		if (sun != null && Vector3.Distance (sun.position, transform.position) < 5.0f) {
			anim.Play ("atcrafaela");

		}

		if (tigreal != null && Vector3.Distance (tigreal.position, transform.position) < 5.0f) {
			anim.Play ("atcrafaela");

		}

		if (zilong != null && Vector3.Distance (zilong.position, transform.position) < 5.0f) {
			anim.Play ("atcrafaela");

		}
			

		// Destroy is deferred to the end of the frame, so the HPFuture check below still runs
		// during this Update.
		if (HPLegend.value <= 0) 
		{
			soundTarget.volume = 0;
			Destroy (gameObject);

		}


		// The win clip starts once and goes on while the opponent's bar is at zero.
		if (HPFuture.value <= 0) 
		{
			playSound("sounds/win");
			soundTarget.volume = 1;
			anim.Play ("waitrafaela");

		}

	}

}
