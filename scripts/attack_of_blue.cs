/*
 * Drives the fighter's attack animation, fight music and end of match each frame. Update measures
 * the distance to each assigned opponent: closer than 3 units plays the attack state, and farther
 * than 3 keeps the looping fight2 clip going at full volume through playSound. It then reads the
 * two HP sliders. An empty HPLegend silences the source and destroys the fighter, and an empty
 * HPFuture switches to the win clip and the win animation.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the fighter. All ten opponent transforms are checked every frame, so each must be
/// assigned in the inspector; a card that is gone is skipped.
/// </summary>
public class attack_of_blue : MonoBehaviour {



	/// <summary>
	/// Starting and current HP are only copied in Awake; the end checks in Update read the sliders,
	/// not these fields.
	/// </summary>
	public int startingHPFuture = 100; 
	public int startingHPLegend = 100;
	/// <summary>
	/// Both sliders are read every frame without a null check, so each must be assigned.
	/// </summary>
	public Slider HPFuture;
	public Slider HPLegend;
	public int currentHPFuture;
	public int currentHPLegend;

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
	/// Replaced in Start by a newly added AudioSource, so an inspector value is not kept.
	/// </summary>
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
	/// Starts the clip from the beginning at volume 0 unless it already plays, so callers must raise the
	/// volume after this call.
	/// </summary>
	void playSound(string url)
	{
		clipTarget = (AudioClip)Resources.Load(url);
		// A clip already playing goes on, and the win music, once started, is kept.
		if (soundTarget.isPlaying && (soundTarget.clip == clipTarget || soundTarget.clip.name == "win"))
		{
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		soundTarget.volume = 0f;
		soundTarget.Play ();
	}



	void Awake(){
		currentHPLegend = startingHPLegend;
		currentHPFuture = startingHPFuture;
	}

	/// <summary>
	/// Static, so one Animator is shared by every instance of this class; each instance's Start
	/// assigns it from its own GameObject.
	/// </summary>
	static Animator anim;

	void Start()
	{

		// Starts silent, and no clip plays until Update first calls playSound.
		soundTarget = gameObject.AddComponent<AudioSource>();
		soundTarget.volume = 0f;
		anim = GetComponent <Animator>();
	}
	void Update(){
		// At exactly 3 units neither branch runs; at 2.5 the attack plays, and at 4 the music
		// runs. Each opponent is tested on its own, so with one near and another far, both the
		// attack and the music fire in the same frame.
		if (black != null && Vector3.Distance (black.position, transform.position) < 3)
		{
			anim.Play("atcblue");
		}
		// Runs every frame while apart; fight2 starts once and goes on. The volume line must follow
		// playSound, which zeroes it.
		if (black != null && Vector3.Distance (black.position, transform.position) > 3)
		{

			playSound("sounds/fight2");
			soundTarget.volume = 1f;

		}
		if (bluelight != null && Vector3.Distance (bluelight.position, transform.position) < 3)
		{
			anim.Play("atcblue");
		}
		if (bluelight != null && Vector3.Distance (bluelight.position, transform.position) > 3)
		{
			playSound("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (giant != null && Vector3.Distance (giant.position, transform.position) < 3)
		{
			anim.Play("atcblue");
		}
		if (giant != null && Vector3.Distance (giant.position, transform.position) > 3)
		{
			playSound("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (heavy != null && Vector3.Distance (heavy.position, transform.position) < 3)
		{
			anim.Play("atcblue");
		}
		if (heavy != null && Vector3.Distance (heavy.position, transform.position) > 3)
		{
			playSound("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (master != null && Vector3.Distance (master.position, transform.position) < 3)
		{
			anim.Play("atcblue");
		}
		if (master != null && Vector3.Distance (master.position, transform.position) > 3)
		{
			playSound("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (divine != null && Vector3.Distance (divine.position, transform.position) < 3)
		{
			anim.Play("atcblue");
		}
		if (divine != null && Vector3.Distance (divine.position, transform.position) > 3)
		{
			playSound("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (zhong != null && Vector3.Distance (zhong.position, transform.position) < 3)
		{
			anim.Play("atcblue");
		}
		if (zhong != null && Vector3.Distance (zhong.position, transform.position) > 3)
		{
			playSound("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (jalrevo != null && Vector3.Distance (jalrevo.position, transform.position) < 3)
		{
			anim.Play("atcblue");
		}
		if (jalrevo != null && Vector3.Distance (jalrevo.position, transform.position) > 3)
		{
			playSound("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (firesword != null && Vector3.Distance (firesword.position, transform.position) < 3)
		{
			anim.Play("atcblue");
		}
		if (firesword != null && Vector3.Distance (firesword.position, transform.position) > 3)
		{
			playSound("sounds/fight2");
			soundTarget.volume = 1f;
		}
		if (sattan != null && Vector3.Distance (sattan.position, transform.position) < 3)
		{
			anim.Play("atcblue");
		}
		if (sattan != null && Vector3.Distance (sattan.position, transform.position) > 3)
		{
			playSound("sounds/fight2");
			soundTarget.volume = 1f;
		}



		// Destroy takes effect after this frame's Update, so the HPFuture check below still runs
		// this frame.
		if (HPLegend.value <= 0f)
		{
			soundTarget.volume = 0f;
			Destroy (gameObject);
		}
		if (HPFuture.value <= 0f) {
			// Once win plays, the fight2 calls above return early each frame and only reset the
			// volume to 1, so the win music holds.
			playSound("sounds/win");
			soundTarget.volume = 1f;
			anim.Play("winblue");
		}

	}

}
