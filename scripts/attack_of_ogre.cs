/*
 * Runs one fighter's attack animation, looping fight music and end-of-match reaction from opponent
 * distances and two health sliders. Start builds the AudioSource and fetches the Animator that
 * Update then uses. Every frame each of ten opponent transforms within 3 units plays the attack
 * state, and each beyond 3 requests the fight clip through playSound. The sliders are only read:
 * HPLegend at or below zero silences and destroys this object, while HPFuture at or below zero
 * switches to the win clip and the win state.
 */
using UnityEngine;
using UnityEngine.UI;

public class attack_of_ogre : MonoBehaviour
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
	/// Static, so all attack_of_ogre instances share one Animator; the instance whose Start runs
	/// last sets it, and every instance's anim.Play calls reach that one.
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
	/// Loads the named clip from Resources each call and only restarts playback, looping, when a
	/// different clip is wanted. Each new start resets volume to 0, which is why callers set it to
	/// 1 right after. Example: fight2 playing and win requested fails both tests, so win takes
	/// over.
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
		// A new AudioSource is added on each Start and replaces any soundTarget set in the
		// Inspector; it stays silent until a caller raises the volume.
		soundTarget = gameObject.AddComponent<AudioSource> ();
		soundTarget.volume = 0;
		anim = GetComponent<Animator>();
	}


	void Update () 
	{
		
		// Null slots, unassigned or destroyed, are skipped. At 2.9 units this opponent triggers
		// the attack state, at 3.5 the fight clip, and at exactly 3.0 neither branch runs.
		if (black != null && Vector3.Distance (black.position, transform.position) < 3.0f) {
			anim.Play ("atcogre");

		}

		// Each far opponent asks for the fight clip, which starts once and plays on.
		if (black != null && Vector3.Distance (black.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (bluelight != null && Vector3.Distance (bluelight.position, transform.position) < 3.0f) {
			anim.Play ("atcogre");

		}

		if (bluelight != null && Vector3.Distance (bluelight.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (giant != null && Vector3.Distance (giant.position, transform.position) < 3.0f) {
			anim.Play ("atcogre");

		}

		if (giant != null && Vector3.Distance (giant.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (heavy != null && Vector3.Distance (heavy.position, transform.position) < 3.0f) {
			anim.Play ("atcogre");

		}

		if (heavy != null && Vector3.Distance (heavy.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (master != null && Vector3.Distance (master.position, transform.position) < 3.0f) {
			anim.Play ("atcogre");

		}

		if (master != null && Vector3.Distance (master.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (divine != null && Vector3.Distance (divine.position, transform.position) < 3.0f) {
			anim.Play ("atcogre");

		}

		if (divine != null && Vector3.Distance (divine.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (zhong != null && Vector3.Distance (zhong.position, transform.position) < 3.0f) {
			anim.Play ("atcogre");

		}

		if (zhong != null && Vector3.Distance (zhong.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (jalrevo != null && Vector3.Distance (jalrevo.position, transform.position) < 3.0f) {
			anim.Play ("atcogre");

		}

		if (jalrevo != null && Vector3.Distance (jalrevo.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}

		if (firesword != null && Vector3.Distance (firesword.position, transform.position) < 3.0f) {
			anim.Play ("atcogre");

		}

		if (firesword != null && Vector3.Distance (firesword.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}
		if (sattan != null && Vector3.Distance (sattan.position, transform.position) < 3.0f) {
			anim.Play ("atcogre");

		}

		if (sattan != null && Vector3.Distance (sattan.position, transform.position) > 3.0f) {
			playSound("sounds/fight2");
			soundTarget.volume = 1;

		}



		// Destroy waits until the end of the frame, so the HPFuture check below still runs during
		// this Update; the volume is zeroed first.
		if (HPLegend.value <= 0) 
		{
			soundTarget.volume = 0;
			Destroy (gameObject);
		}

		// The opponent's bar at zero starts the win clip, which then goes on.
		if (HPFuture.value <= 0) 
		{
			playSound("sounds/win");
			soundTarget.volume = 1;
			anim.Play ("winogre");
		}

	}

}
