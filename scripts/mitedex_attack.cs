/*
 * Drives a second fighter like the first, with a 5-unit reach and no fight music. Each frame, any
 * assigned hero Transform closer than 5 units plays the attack animation. The health roles are
 * swapped: an empty HPLegend slider mutes the source and destroys this object, while an empty
 * HPFuture slider loops the win clip and plays the win animation. Start must add the AudioSource
 * and fetch the Animator before Update runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class mitedex_attack : MonoBehaviour {

	public Slider HPFuture;
	public Slider HPLegend;
	public int startingHPFuture = 100;
	public int startingHPLegend = 100;
	public int currentHPFuture;
	public int currentHPLegend;
	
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
	static Animator anim;
	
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
	/// Starts the clip from the start unless it already plays, muted, so callers raise the volume
	/// after the call.
	/// </summary>
	void playSound(string a) {
		// The clip is reloaded by path on every call, and the guard compares it by reference with
		// the clip now playing.
		clipTarget = (AudioClip)Resources.Load (a);
		// A clip already playing goes on.
		if (soundTarget.isPlaying && soundTarget.clip == clipTarget) {
			return;
		}
		soundTarget.clip = clipTarget;
		// Looping keeps the win clip repeating while HPFuture stays empty.
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		soundTarget.volume = 0;
		soundTarget.Play ();
	}

	/// <summary>
	/// Fills the int fields from the starting values. The win and death checks read the sliders
	/// instead.
	/// </summary>
	void Awake () {
		currentHPLegend = startingHPLegend;
		currentHPFuture = startingHPFuture;
	}
	
	// Use this for initialization
	void Start () {
		// A new AudioSource is added here, replacing any Inspector value, and it starts silent.
		soundTarget = gameObject.AddComponent<AudioSource> ();
		soundTarget.volume = 0;
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		// Each hero strictly inside 5 units replays the same attack state. At exactly 5.0 nothing
		// happens, and null slots are skipped.
		if (akai != null && Vector3.Distance (akai.position, transform.position) < 5) {
			anim.Play ("atczhou");
		}
		if (alucard != null && Vector3.Distance (alucard.position, transform.position) < 5) {
			anim.Play ("atczhou");
		}
		if (argus != null && Vector3.Distance (argus.position, transform.position) < 5) {
			anim.Play ("atczhou");
		}
		if (eudora != null && Vector3.Distance (eudora.position, transform.position) < 5) {
			anim.Play ("atczhou");
		}
		if (fanny != null && Vector3.Distance (fanny.position, transform.position) < 5) {
			anim.Play ("atczhou");
		}
		if (gusion != null && Vector3.Distance (gusion.position, transform.position) < 5) {
			anim.Play ("atczhou");
		}
		if (hayabusa != null && Vector3.Distance (hayabusa.position, transform.position) < 5) {
			anim.Play ("atczhou");
		}
		if (karina != null && Vector3.Distance (karina.position, transform.position) < 5) {
			anim.Play ("atczhou");
		}
		if (moskov != null && Vector3.Distance (moskov.position, transform.position) < 5) {
			anim.Play ("atczhou");
		}
		if (saber != null && Vector3.Distance (saber.position, transform.position) < 5) {
			anim.Play ("atczhou");
		}
		if (sun != null && Vector3.Distance (sun.position, transform.position) < 5) {
			anim.Play ("atczhou");
		}
		if (tigreal != null && Vector3.Distance (tigreal.position, transform.position) < 5) {
			anim.Play ("atczhou");
		}
		if (zilong != null && Vector3.Distance (zilong.position, transform.position) < 5) {
			anim.Play ("atczhou");
		}
		if (HPLegend.value <= 0) {
			// Muting comes before Destroy, which only removes the object at frame end, so the
			// check below can still run this frame.
			soundTarget.volume = 0;
			Destroy (gameObject);
		}
		if (HPFuture.value <= 0) {
			// Once the win clip plays, the guard in playSound stops it from restarting each frame.
			// The volume is set back to 1 every frame.
			playSound ("sounds/win");
			soundTarget.volume = 1;
			anim.Play ("windzhou");
		}
	}
}
