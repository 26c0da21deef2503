/*
 * Drives one fighter each frame. An attack state plays whenever any of thirteen opponent
 * transforms is within range. This object is removed once the first slider is empty, and looping
 * win music plays with a win state once the second is empty. Sound goes through one AudioSource
 * created in Start and fed by playSound, which loads clips from Resources by path and leaves an
 * already playing clip running. The integer health fields are seeded from the starting values in
 * Awake, while the decisions below read the sliders.
 */
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public class zilong_attack : MonoBehaviour
{
	public Slider HPFuture;
	public Slider HPLegend;
	public int startingHPFuture = 100;
	public int startingHPLegend = 100;
	public int currentHPFuture;
	public int currentHPLegend;

	public Transform alice;
	public Transform balmond;
	public Transform estes;
	public Transform franco;
	public Transform gord;
	public Transform hylos;
	public Transform lapulapu;
	public Transform martis;
	public Transform minotaur;
	public Transform rafaela;
	public Transform valir;
	public Transform yisunshin;
	public Transform zhask;

	/// <summary>
	/// Static, so all instances of this class share one Animator, and the last Start to run decides
	/// which object receives the states played in Update.
	/// </summary>
	private static Animator anim;

	public AudioSource soundTarget;
	public AudioClip clipTarget;
	private AudioSource[] allAudioSources;
	/// <summary>
	/// Stops each AudioSource that FindObjectsOfType returns, including sources on other objects.
	/// </summary>
	void StopAllAudio(){
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources) {
			audioS.Stop();
		}
	}
	/// <summary>
	/// Starts the clip at volume 0 unless it already plays, so each caller sets the loudness after.
	/// </summary>
	void playSound(string name){
		// The path is resolved inside a Resources folder, so "sounds/win" loads the asset named
		// win from a sounds subfolder.
		clipTarget = (AudioClip) Resources.Load (name);
		// A clip already playing goes on.
		if (soundTarget.isPlaying && soundTarget.clip == clipTarget) {
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		soundTarget.volume = 0f;
		soundTarget.Play ();
	}
	void Awake()
	{
		currentHPLegend = startingHPLegend;
		currentHPFuture = startingHPFuture;
	}
	// Use this for initialization
	void Start ()
	{

		// Any AudioSource assigned in the inspector is replaced here by a new one on this object,
		// which starts silent.
		soundTarget = gameObject.AddComponent<AudioSource> ();
		soundTarget.volume = 0 ;
		anim = GetComponent<Animator> ();

	}

	// Update is called once per frame

	void Update ()
	{
		// Every opponent Transform must be assigned; one whose card is gone is skipped, and the
		// health checks below still run. The range is strictly under 5.
		if(alice != null && Vector3.Distance(alice.position,transform.position) < 5){
			anim.Play ("atcbluelight");
		}
		if(balmond != null && Vector3.Distance(balmond.position,transform.position) < 5){
			anim.Play ("atcbluelight");
		}
		if(estes != null && Vector3.Distance(estes.position,transform.position) < 5){
			anim.Play ("atcbluelight");
		}
		if(franco != null && Vector3.Distance(franco.position,transform.position) < 5){
			anim.Play ("atcbluelight");
		}
		if(gord != null && Vector3.Distance(gord.position,transform.position) < 5){
			anim.Play ("atcbluelight");
		}
		if(hylos != null && Vector3.Distance(hylos.position,transform.position) < 5){
			anim.Play ("atcbluelight");
		}
		if(lapulapu != null && Vector3.Distance(lapulapu.position,transform.position) < 5){
			anim.Play ("atcbluelight");
		}
		if(martis != null && Vector3.Distance(martis.position,transform.position) < 5){
			anim.Play ("atcbluelight");
		}
		if(minotaur != null && Vector3.Distance(minotaur.position,transform.position) < 5){
			anim.Play ("atcbluelight");
		}
		if(rafaela != null && Vector3.Distance(rafaela.position,transform.position) < 5){
			anim.Play ("atcbluelight");
		}
		if(valir != null && Vector3.Distance(valir.position,transform.position) < 5){
			anim.Play ("atcbluelight");
		}
		if(yisunshin != null && Vector3.Distance(yisunshin.position,transform.position) < 5){
			anim.Play ("atcbluelight");
		}
		if(zhask != null && Vector3.Distance(zhask.position,transform.position) < 5){
			anim.Play ("atcbluelight");
		}
		// Destroy is deferred to the end of the frame, so the win check below still runs this
		// frame.
		if (HPFuture.value <= 0)
		{
			Destroy(this.gameObject);
		}
		// This repeats every frame while the slider is empty. The first frame starts the win clip,
		// and later frames find it already looping, so playSound returns early and only the volume
		// is reset to 1.
		if (HPLegend.value <= 0)
		{
			playSound ("sounds/win");
			soundTarget.volume = 1;

			anim.Play ("winbluelight");
		}

	}
}
