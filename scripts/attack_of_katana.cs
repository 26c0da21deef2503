/*
 * Drives one fighter each frame from distances and two health sliders. Update checks ten optional
 * opponent transforms: one closer than 3 units starts the attack animation, and one farther than 3
 * keeps the fight2 clip playing through playSound and raises its volume. The sliders then decide
 * the outcome: HPLegend at 0 or below mutes the sound and destroys this object, and HPFuture at 0
 * or below switches to the win clip and animation. Start must run before Update, since it creates
 * the AudioSource and fetches the Animator that Update uses.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class attack_of_katana : MonoBehaviour
{
	public  Slider HPFuture;
	public  Slider HPLegend;

	public int currentHPFuture;
	public int currentHPLegend;
	public int startingHPFuture = 100;
	public int startingHPLegend = 100;
	
	public Transform black; //vs katana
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
	/// Static, so every instance of this class shares one Animator, and the last instance whose
	/// Start runs sets it for all of them.
	/// </summary>
	private static Animator anim;

	public AudioSource soundTarget;
	public AudioClip clipTarget;
	
	AudioSource[] allAudioSources;
	/// <summary>
	/// Stops every active AudioSource the scene search returns, not only the one on this object.
	/// </summary>
	void StopAllAudio( ){
		allAudioSources = FindObjectsOfType( typeof(AudioSource) ) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources)
		{
			audioS.Stop();
		}
	}
	
	void playSound(string dest) {
		// Loads the clip from a Resources path such as sounds/fight2 on every call, which includes
		// every frame in which Update calls it.
		clipTarget = (AudioClip)Resources.Load(dest);
		// A clip already playing goes on, and the win music, once started, is kept.
		if (soundTarget.isPlaying && (soundTarget.clip == clipTarget || soundTarget.clip.name == "win")) {
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		// A newly set clip starts muted, and callers set the volume to 1 right after the call.
		soundTarget.volume = 0f;
		soundTarget.Play();
	}
	
	void Awake () {
		// set current health value to starting value
		currentHPLegend = startingHPLegend;
		// Awake runs before Start, so these copies are in place before any Update.
		currentHPFuture = startingHPFuture;
	}
	
	// Use this for initialization
	void Start ()
	{
		// Replaces any AudioSource assigned to soundTarget in the Inspector with a new one on this
		// object, kept silent until Update raises it.
		soundTarget = gameObject.AddComponent<AudioSource>();
		soundTarget.volume = 0f;
		
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
			// fight
			if (black != null && Vector3.Distance(black.position, transform.position) < 3)
			{
				// At exactly 3 units neither this branch nor the next runs; at 2.5 the attack
				// plays, and at 3.5 the music does.
				anim.Play("atckatana");
			}
			// Runs every frame while this opponent is farther than 3 units, so the clip is
			// started once and then plays on.
			if (black != null && Vector3.Distance(black.position, transform.position) > 3)
			{
				playSound("sounds/fight2");
				soundTarget.volume = 1f; 
			}
			
			if (bluelight != null && Vector3.Distance(bluelight.position, transform.position) < 3)
			{
				anim.Play("atckatana");
			}
			if (bluelight != null && Vector3.Distance(bluelight.position, transform.position) > 3)
			{
				playSound("sounds/fight2");
				soundTarget.volume = 1f; 
			}

			if (giant != null && Vector3.Distance(giant.position, transform.position) < 3)
			{
				anim.Play("atckatana");
			}
			if (giant != null && Vector3.Distance(giant.position, transform.position) > 3)
			{
				playSound("sounds/fight2");
				soundTarget.volume = 1f; 
			}
			
			if (heavy != null && Vector3.Distance(heavy.position, transform.position) < 3)
			{
				anim.Play("atckatana");
			}
			if (heavy != null && Vector3.Distance(heavy.position, transform.position) > 3)
			{
				playSound("sounds/fight2");
				soundTarget.volume = 1f; 
			}
			
			if (master != null && Vector3.Distance(master.position, transform.position) < 3)
			{
				anim.Play("atckatana");
			}
			if (master != null && Vector3.Distance(master.position, transform.position) > 3)
			{
				playSound("sounds/fight2");
				soundTarget.volume = 1f; 
			}

			if (divine != null && Vector3.Distance(divine.position, transform.position) < 3)
			{
				anim.Play("atckatana");
			}
			if (divine != null && Vector3.Distance(divine.position, transform.position) > 3)
			{
				playSound("sounds/fight2");
				soundTarget.volume = 1f; 
			}
			
			if (zhong != null && Vector3.Distance(zhong.position, transform.position) < 3)
			{
				anim.Play("atckatana");
			}
			if (zhong != null && Vector3.Distance(zhong.position, transform.position) > 3)
			{
				playSound("sounds/fight2");
				soundTarget.volume = 1f; 
			}
			
			if (jalrevo != null && Vector3.Distance(jalrevo.position, transform.position) < 3)
			{
				anim.Play("atckatana");
			}
			if (jalrevo != null && Vector3.Distance(jalrevo.position, transform.position) > 3)
			{
				playSound("sounds/fight2");
				soundTarget.volume = 1f; 
			}
			
			if (firesword != null && Vector3.Distance(firesword.position, transform.position) < 3)
			{
				anim.Play("atckatana");
			}
			if (firesword != null && Vector3.Distance(firesword.position, transform.position) > 3)
			{
				playSound("sounds/fight2");
				soundTarget.volume = 1f; 
			}

			if (sattan != null && Vector3.Distance(sattan.position, transform.position) < 3)
			{
				anim.Play("atckatana");
			}
			if (sattan != null && Vector3.Distance(sattan.position, transform.position) > 3)
			{
				playSound("sounds/fight2");
				soundTarget.volume = 1f; 
			}

											
			// Own health is gone, so the sound is muted and the object destroyed; Destroy takes
			// effect after this frame's updates, so the check below still runs.
			if (HPLegend.value <= 0) {
				soundTarget.volume = 0.0f;
				Destroy(gameObject);
			}
			
			// Once started, the win clip is kept by playSound's guard, so fight2 calls in later
			// frames leave it playing.
			if (HPFuture.value <= 0) {
				playSound("sounds/win");
				soundTarget.volume = 1f;
				anim.Play ("winkatana");
			}
	}
}
