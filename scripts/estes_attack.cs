/*
 * Makes this object attack any assigned hero closer than 5 units by playing the "atcdevil"
 * animation state, checked each frame in Update. After the hero checks, the health sliders are
 * read: HPLegend at or below 0 silences and destroys the object, and HPFuture at or below 0 starts
 * the looping win music and "windevil". Start must run before Update, because it creates the
 * AudioSource that playSound uses and caches the Animator.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.UI;
 
public class estes_attack : MonoBehaviour {
	/// <summary>
	/// Both sliders must be assigned, because Update reads their value every frame with no null
	/// check.
	/// </summary>
	public Slider HPFuture;
	public Slider HPLegend;

	// Variables for health
	public int startingHPFuture = 100;
	/// <summary>
	/// Only Awake sets these ints; Update decides health from the sliders instead.
	/// </summary>
	public int currentHPFuture;
	public int startingHPLegend = 100;
	public int currentHPLegend;

	// Variables Hero Kims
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
	/// Static, so all estes_attack instances share one reference. Each Start overwrites it with its
	/// own Animator.
	/// </summary>
	private static Animator anim;
	//Sound Variable
	public AudioSource soundTarget;
	public AudioClip clipTarget;
	AudioSource[] allAudioSources;
	/// <summary>
	/// Stops each active AudioSource in the scene, not only the one on this object.
	/// </summary>
	void StopAllAudio() {
		allAudioSources = FindObjectsOfType (typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources) {
			audioS.Stop ();
		}
	}
	/// <summary>
	/// Loads the clip by Resources path and starts it looping at volume 0. The caller raises the
	/// volume in the same frame.
	/// </summary>
	void playSound (string clipString)
	{
		clipTarget = (AudioClip)Resources.Load(clipString);
		// A clip already playing goes on.
		if (soundTarget.isPlaying && soundTarget.clip == clipTarget)
		{
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		soundTarget.volume = 0f;
		soundTarget.Play ();
	}

	void Awake () 
	{
		
		currentHPLegend = startingHPLegend;
		currentHPFuture = startingHPFuture;
	}

	// Use this for initialization
	void Start ()
	{
		// Replaces any AudioSource assigned to soundTarget in the Inspector.
		soundTarget = gameObject.AddComponent<AudioSource>();
		soundTarget.volume = 0f;
		// The object needs an Animator, or anim stays null and Play throws in Update.
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Every hero Transform must be assigned; one whose card is gone is skipped, and the health
		// checks below still run.
		if (akai != null && Vector3.Distance (akai.position, transform.position) < 5) {
			// The state name must exist in this object's Animator controller. The test is strict:
			// 4.9 units attacks, 5 does not.
			anim.Play ("atcdevil");
		}
		if (alucard != null && Vector3.Distance (alucard.position, transform.position) < 5) {
			anim.Play ("atcdevil");
		}
		if (argus != null && Vector3.Distance (argus.position, transform.position) < 5) {
			anim.Play ("atcdevil");
		}
		if (eudora != null && Vector3.Distance (eudora.position, transform.position) < 5) {
			anim.Play ("atcdevil");
		}
		if (fanny != null && Vector3.Distance (fanny.position, transform.position) < 5) {
			anim.Play ("atcdevil");
		}
		if (gusion != null && Vector3.Distance (gusion.position, transform.position) < 5) {
			anim.Play ("atcdevil");
		}
		if (hayabusa != null && Vector3.Distance (hayabusa.position, transform.position) < 5) {
			anim.Play ("atcdevil");
		}
		if (karina != null && Vector3.Distance (karina.position, transform.position) < 5) {
			anim.Play ("atcdevil");
		}
		if (moskov != null && Vector3.Distance (moskov.position, transform.position) < 5) {
			anim.Play ("atcdevil");
		}
		if (saber != null && Vector3.Distance (saber.position, transform.position) < 5) {
			anim.Play ("atcdevil");
		}
		if (sun != null && Vector3.Distance (sun.position, transform.position) < 5) {
			anim.Play ("atcdevil");
		}
		if (tigreal != null && Vector3.Distance (tigreal.position, transform.position) < 5) {
			anim.Play ("atcdevil");
		}
		if (zilong != null && Vector3.Distance (zilong.position, transform.position) < 5) {
			anim.Play ("atcdevil");
		}
		// Destroy is deferred until the frame ends, so the win block below still runs this frame
		// if HPFuture is also at or below 0.
		if (HPLegend.value <= 0) 
		{
			soundTarget.volume = 0f;
			Destroy(this.gameObject);
		}
		if (HPFuture.value <= 0) 
		{
			// This repeats every frame while HPFuture stays at or below 0. playSound returns early
			// once win is playing, so the clip does not restart.
			playSound ("sounds/win");
			soundTarget.volume = 1f;
			anim.Play ("windevil");
		}

	}

}
