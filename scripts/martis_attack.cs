/*
 * Plays an attack animation while any of thirteen optional opponent transforms is within 5 units,
 * and ends the fight from two health sliders. HPLegend at 0 or below mutes the sound and destroys
 * this object, and HPFuture at 0 or below starts the win clip and the winhell animation. No music
 * plays during the fight itself: the AudioSource created in Start stays silent until the win.
 * Start must run before Update, since it supplies the Animator and AudioSource.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class martis_attack : MonoBehaviour
{
	public  Slider HPFuture;
	public  Slider HPLegend;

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
	/// Static, so every instance of this class shares one Animator, set by whichever instance's
	/// Start runs last.
	/// </summary>
	private static Animator anim;
	

	public AudioSource soundTarget;
	public AudioClip clipTarget;
	
	AudioSource[] allAudioSources;
	void StopAllAudio( ){
		// Stops every active AudioSource found in the scene, not just this object's.
		allAudioSources = FindObjectsOfType( typeof(AudioSource) ) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources)
		{
			audioS.Stop();
		}
	}
	
	void playSound(string dest) {
		// Only the win path calls this, and it reloads the clip from Resources on each frame it
		// runs.
		clipTarget = (AudioClip)Resources.Load(dest);
		// A clip already playing goes on.
		if (soundTarget.isPlaying && soundTarget.clip == clipTarget) {
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		// The clip restarts muted, and the caller raises the volume to 1 right after.
		soundTarget.volume = 0f;
		soundTarget.Play();
	}
	
	void Awake () {
		// set current health value to starting value
		currentHPLegend = startingHPLegend;
		// Awake runs before Start, so both fields hold their starting values before the first
		// Update.
		currentHPFuture = startingHPFuture;
	}
	
	// Use this for initialization
	void Start ()
	{
		// The new AudioSource replaces any Inspector assignment and stays muted until the win.
		soundTarget = gameObject.AddComponent<AudioSource>();
		soundTarget.volume = 0f;
		
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
			// fight
			if (akai != null && Vector3.Distance(akai.position, transform.position) < 5)
			{
				// Exactly 5 units does not count; several opponents in range each call Play with
				// the same state in one frame.
				anim.Play("atchell");
			}
			if (alucard != null && Vector3.Distance(alucard.position, transform.position) < 5)
			{
				anim.Play("atchell");
			}
			if (argus != null && Vector3.Distance(argus.position, transform.position) < 5)
			{
				anim.Play("atchell");
			}
			if (eudora != null && Vector3.Distance(eudora.position, transform.position) < 5)
			{
				anim.Play("atchell");
			}
			if (fanny != null && Vector3.Distance(fanny.position, transform.position) < 5)
			{
				anim.Play("atchell");
			}
			if (gusion != null && Vector3.Distance(gusion.position, transform.position) < 5)
			{
				anim.Play("atchell");
			}
			if (hayabusa != null && Vector3.Distance(hayabusa.position, transform.position) < 5)
			{
				anim.Play("atchell");
			}
			if (karina != null && Vector3.Distance(karina.position, transform.position) < 5)
			{
				anim.Play("atchell");
			}
			if (moskov != null && Vector3.Distance(moskov.position, transform.position) < 5)
			{
				anim.Play("atchell");
			}
			if (saber != null && Vector3.Distance(saber.position, transform.position) < 5)
			{
				anim.Play("atchell");
			}
			if (sun != null && Vector3.Distance(sun.position, transform.position) < 5)
			{
				anim.Play("atchell");
			}
			if (tigreal != null && Vector3.Distance(tigreal.position, transform.position) < 5)
			{
				anim.Play("atchell");
			}
			if (zilong != null && Vector3.Distance(zilong.position, transform.position) < 5)
			{
				anim.Play("atchell");
			}
			if (HPLegend.value <= 0) {
				soundTarget.volume = 0.0f;
				// Destroy is deferred to the end of the frame, so the win check below still runs
				// this frame.
				Destroy(gameObject);
			}
			
			// While the rival's slider stays at 0 or below, this runs every frame, so the win clip
			// started once goes on and the win animation is played again each frame.
			if (HPFuture.value <= 0) {
				playSound("sounds/win");
				soundTarget.volume = 1f;
				anim.Play ("winhell");
			}
	}
}
