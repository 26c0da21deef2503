/*
 * Plays this fighter's attack animation whenever any of thirteen opponent transforms comes within
 * 5 units, and reacts to two health sliders that are only read here. Start supplies the
 * AudioSource and the Animator that Update relies on. The only clip ever requested is the win
 * clip, once HPFuture reaches zero, which also plays the win state; HPLegend at or below zero
 * silences and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class gord_attack : MonoBehaviour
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
	/// Static, so all gord_attack instances share one Animator, held by whichever instance ran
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
	/// Loads the clip from a Resources path and restarts it looping only when a different clip is
	/// wanted; each new start resets volume to 0, so the caller sets it afterwards.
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
		// Every Start adds a new AudioSource, replacing any soundTarget from the Inspector, and
		// leaves it silent until the win clip is requested.
		soundTarget = gameObject.AddComponent<AudioSource> ();
		soundTarget.volume = 0;
		anim = GetComponent<Animator>();
	}


	void Update () 
	{

		// Unassigned or destroyed slots are skipped. An opponent 4 units away triggers the attack
		// state; one at exactly 5.0 or farther does nothing.
		if (akai != null && Vector3.Distance (akai.position, transform.position) < 5.0f) {
			anim.Play ("atcmaster");

		}

		if (alucard != null && Vector3.Distance (alucard.position, transform.position) < 5.0f) {
			anim.Play ("atcmaster");

		}

		if (argus != null && Vector3.Distance (argus.position, transform.position) < 5.0f) {
			anim.Play ("atcmaster");

		}

		if (eudora != null && Vector3.Distance (eudora.position, transform.position) < 5.0f) {
			anim.Play ("atcmaster");

		}

		if (fanny != null && Vector3.Distance (fanny.position, transform.position) < 5.0f) {
			anim.Play ("atcmaster");

		}

		if (gusion != null && Vector3.Distance (gusion.position, transform.position) < 5.0f) {
			anim.Play ("atcmaster");

		}

		if (hayabusa != null && Vector3.Distance (hayabusa.position, transform.position) < 5.0f) {
			anim.Play ("atcmaster");

		}

		if (karina != null && Vector3.Distance (karina.position, transform.position) < 5.0f) {
			anim.Play ("atcmaster");

		}

		if (moskov != null && Vector3.Distance (moskov.position, transform.position) < 5.0f) {
			anim.Play ("atcmaster");

		}

		if (saber != null && Vector3.Distance (saber.position, transform.position) < 5.0f) {
			anim.Play ("atcmaster");

		}

		if (sun != null && Vector3.Distance (sun.position, transform.position) < 5.0f) {
			anim.Play ("atcmaster");

		}

		if (tigreal != null && Vector3.Distance (tigreal.position, transform.position) < 5.0f) {
			anim.Play ("atcmaster");

		}

		if (zilong != null && Vector3.Distance (zilong.position, transform.position) < 5.0f) {
			anim.Play ("atcmaster");

		}
			

		// Destroy is deferred until the end of the frame, so the win check below still runs in
		// this Update.
		if (HPLegend.value <= 0) 
		{
			soundTarget.volume = 0;
			Destroy (gameObject);
		}

		// Runs every frame while the opponent's bar is at zero; the win clip starts once and
		// then goes on.
		if (HPFuture.value <= 0) 
		{
			playSound("sounds/win");
			soundTarget.volume = 1;
			anim.Play ("winmaster");
		}

	}

}
