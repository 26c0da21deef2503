/*
 * Plays an attack animation while any of thirteen optional opponent transforms is within 5 units,
 * and ends the fight from two health sliders. HPLegend at 0 or below mutes the sound and destroys
 * this object, and HPFuture at 0 or below starts the win clip and animation. It uses the state
 * names atckatana and winkatana, so the Animator on this object needs states with those names. No
 * music plays before the win, since the AudioSource from Start stays muted until then.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class valir_attack : MonoBehaviour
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
	/// Static, so every instance of this class shares one Animator, set by the last instance whose
	/// Start runs.
	/// </summary>
	private static Animator anim;
	

	public AudioSource soundTarget;
	public AudioClip clipTarget;
	
	AudioSource[] allAudioSources;
	void StopAllAudio( ){
		// Stops every active AudioSource that the scene search returns.
		allAudioSources = FindObjectsOfType( typeof(AudioSource) ) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources)
		{
			audioS.Stop();
		}
	}
	
	void playSound(string dest) {
		// Reached only from the win branch, where it reloads the clip from Resources each frame.
		clipTarget = (AudioClip)Resources.Load(dest);
		// A clip already playing goes on.
		if (soundTarget.isPlaying && soundTarget.clip == clipTarget) {
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		// The clip restarts muted, and the caller sets the volume to 1 right after.
		soundTarget.volume = 0f;
		soundTarget.Play();
	}
	
	void Awake () {
		// set current health value to starting value
		currentHPLegend = startingHPLegend;
		// Awake runs before Start, so both fields are set before any Update.
		currentHPFuture = startingHPFuture;
	}
	
	// Use this for initialization
	void Start ()
	{
		// Replaces any AudioSource assigned in the Inspector, muted until the win branch raises
		// it.
		soundTarget = gameObject.AddComponent<AudioSource>();
		soundTarget.volume = 0f;
		
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
			// fight
			if (akai != null && Vector3.Distance(akai.position, transform.position) < 5)
			{
				// An opponent exactly 5 units away is not in range; one at 4.9 triggers the
				// attack.
				anim.Play("atckatana");
			}
			if (alucard != null && Vector3.Distance(alucard.position, transform.position) < 5)
			{
				anim.Play("atckatana");
			}
			if (argus != null && Vector3.Distance(argus.position, transform.position) < 5)
			{
				anim.Play("atckatana");
			}
			if (eudora != null && Vector3.Distance(eudora.position, transform.position) < 5)
			{
				anim.Play("atckatana");
			}
			if (fanny != null && Vector3.Distance(fanny.position, transform.position) < 5)
			{
				anim.Play("atckatana");
			}
			if (gusion != null && Vector3.Distance(gusion.position, transform.position) < 5)
			{
				anim.Play("atckatana");
			}
			if (hayabusa != null && Vector3.Distance(hayabusa.position, transform.position) < 5)
			{
				anim.Play("atckatana");
			}
			if (karina != null && Vector3.Distance(karina.position, transform.position) < 5)
			{
				anim.Play("atckatana");
			}
			if (moskov != null && Vector3.Distance(moskov.position, transform.position) < 5)
			{
				anim.Play("atckatana");
			}
			if (saber != null && Vector3.Distance(saber.position, transform.position) < 5)
			{
				anim.Play("atckatana");
			}
			if (sun != null && Vector3.Distance(sun.position, transform.position) < 5)
			{
				anim.Play("atckatana");
			}
			if (tigreal != null && Vector3.Distance(tigreal.position, transform.position) < 5)
			{
				anim.Play("atckatana");
			}
			if (zilong != null && Vector3.Distance(zilong.position, transform.position) < 5)
			{
				anim.Play("atckatana");
			}
			if (HPLegend.value <= 0) {
				soundTarget.volume = 0.0f;
				// Destroy waits until the end of the frame, so the check below still runs once
				// more.
				Destroy(gameObject);
			}
			
			// While the rival's slider stays at 0 or below, the win clip and animation go on.
			if (HPFuture.value <= 0) {
				playSound("sounds/win");
				soundTarget.volume = 1f;
				anim.Play ("winkatana");
			}
	}
}
