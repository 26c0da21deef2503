/*
 * Drives one fighter's attack animation, looping fight music and end-of-match reaction from
 * opponent distances and two health sliders. Start creates the AudioSource and fetches the
 * Animator, and Update relies on both. Each frame Update checks ten opponent transforms: any
 * within 3 units plays the attack state, and any beyond 3 asks playSound for the fight clip. The
 * sliders are only read here: HPLegend at or below zero silences and destroys this object, and
 * HPFuture at or below zero switches to the win clip and a waiting state.
 */
using UnityEngine;
using UnityEngine.UI;

public class attack_of_mohawk : MonoBehaviour
{
	public Slider HPFuture;
	public Slider HPLegend;

	public int currentHPFuture;
	public int currentHPLegend;
	public int startingHPFuture = 100;
	public int startingHPLegend = 100;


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
	/// Static, so every attack_of_mohawk instance shares one Animator; whichever instance runs
	/// Start last holds it, and all their anim.Play calls go to that one.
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
	/// Loads the clip from a Resources path on each call and starts it looping only when it differs
	/// from what is playing. A new start sets volume to 0, so callers set it to 1 afterwards.
	/// Example: with fight2 playing, a request for win fails both tests and switches clips.
	/// </summary>
	void playSound (string soundName)
	{
		clipTarget = (AudioClip)Resources.Load (soundName);
		// A clip already playing goes on, and the win music, once started, is kept.
		if (soundTarget.isPlaying && (soundTarget.clip == clipTarget || soundTarget.clip.name == "win"))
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
		// Adds a fresh AudioSource on each Start, replacing whatever soundTarget held from the
		// Inspector; its volume stays 0 until a caller raises it.
		soundTarget = gameObject.AddComponent<AudioSource> ();
		soundTarget.volume = 0;
		anim = GetComponent<Animator>();
	}


	void Update () 
	{
		
		// Unassigned or destroyed slots fail the null test and are skipped. An opponent 2.5 units
		// away triggers the attack state, one 4 units away the fight clip, and one at exactly 3.0
		// neither.
		if (black != null && Vector3.Distance (black.position, transform.position) < 3.0f) {
			anim.Play ("atcmohawk");

		}

		// With ten opponents, up to ten calls a frame ask for the clip; it starts once and
		// keeps playing while anyone is out of range.
		if (black != null && Vector3.Distance (black.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (bluelight != null && Vector3.Distance (bluelight.position, transform.position) < 3.0f) {
			anim.Play ("atcmohawk");

		}

		if (bluelight != null && Vector3.Distance (bluelight.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (giant != null && Vector3.Distance (giant.position, transform.position) < 3.0f) {
			anim.Play ("atcmohawk");

		}

		if (giant != null && Vector3.Distance (giant.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (heavy != null && Vector3.Distance (heavy.position, transform.position) < 3.0f) {
			anim.Play ("atcmohawk");

		}

		if (heavy != null && Vector3.Distance (heavy.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (master != null && Vector3.Distance (master.position, transform.position) < 3.0f) {
			anim.Play ("atcmohawk");

		}

		if (master != null && Vector3.Distance (master.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (divine != null && Vector3.Distance (divine.position, transform.position) < 3.0f) {
			anim.Play ("atcmohawk");

		}

		if (divine != null && Vector3.Distance (divine.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (zhong != null && Vector3.Distance (zhong.position, transform.position) < 3.0f) {
			anim.Play ("atcmohawk");

		}

		if (zhong != null && Vector3.Distance (zhong.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (jalrevo != null && Vector3.Distance (jalrevo.position, transform.position) < 3.0f) {
			anim.Play ("atcmohawk");

		}

		if (jalrevo != null && Vector3.Distance (jalrevo.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (firesword != null && Vector3.Distance (firesword.position, transform.position) < 3.0f) {
			anim.Play ("atcmohawk");

		}

		if (firesword != null && Vector3.Distance (firesword.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}
		if (sattan != null && Vector3.Distance (sattan.position, transform.position) < 3.0f) {
			anim.Play ("atcmohawk");

		}

		if (sattan != null && Vector3.Distance (sattan.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}



		// Destroy only takes effect at the end of the frame, so the win check below still runs in
		// the same Update; volume is zeroed first.
		if (HPLegend.value <= 0) 
		{
			soundTarget.volume = 0;
			Destroy (gameObject);
		}

		// The opponent's bar at zero starts the win clip, which then goes on, and replaces any attack
		// started above.
		if (HPFuture.value <= 0) 
		{
			playSound("sounds/win");
			soundTarget.volume = 1;
			anim.Play ("waitmohawk");
		}

	}

}
