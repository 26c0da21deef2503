/*
 * Runs one melee character each frame. It plays the "atcfanny" attack state whenever an assigned
 * opponent is within 5 units, and removes this object once the HPFuture slider reaches zero. Once
 * HPLegend reaches zero it switches to a looping win sound and the "winfanny" state. Awake seeds
 * the HP counters, and Start creates the AudioSource and caches the Animator that Update then
 * uses.
 */
using UnityEngine;
using UnityEngine.UI;

public class fanny_attack : MonoBehaviour
{
public Slider HPFuture;
public Slider HPLegend;
public int currentHPFuture;
public int currentHPLegend;
public int startingHPFuture = 100;
public int startingHPLegend = 100;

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
/// Static, so every fanny_attack instance shares one Animator; each Start reassigns it, and the
/// last to run is used by all.
/// </summary>
private static Animator anim;
public AudioSource soundTarget;
public AudioClip clipTarget;
private AudioSource[] allAudioSources;

void StopAllAudio(){
	allAudioSources = Object.FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
   foreach (AudioSource audioS in allAudioSources) {
     audioS.Stop();
    }
}

void playSound(string clipPath){
	clipTarget = (AudioClip)Resources.Load(clipPath);
	// A clip already playing goes on.
	if (soundTarget.isPlaying && soundTarget.clip == clipTarget) {
		return;
	}
	// Looping keeps the win sound going; volume is reset to 0 here and the caller raises it
	// afterwards.
	soundTarget.clip = clipTarget;
	soundTarget.loop = true;
	soundTarget.playOnAwake = false;
	soundTarget.volume = 0;
	soundTarget.Play ();
}

void Awake(){
	currentHPLegend = startingHPLegend;
	currentHPFuture = startingHPFuture;
}
// Start is called before the first frame update
void Start()
{
	// A new AudioSource is added at Start, replacing whatever was assigned to soundTarget in the
	// Inspector.
	soundTarget = gameObject.AddComponent<AudioSource>(); 
	soundTarget.volume = 0;
	anim = GetComponent<Animator>();
}

// Update is called once per frame
void Update()
    {
		// Null checks let unused opponent slots stay empty; with several opponents in range the
		// same state is requested once per opponent.
		if(alice != null && Vector3.Distance(alice.position,transform.position) < 5){
		anim.Play("atcfanny");
		}
		if(balmond != null && Vector3.Distance(balmond.position,transform.position) < 5){
		anim.Play("atcfanny");
		}
		if(estes != null && Vector3.Distance(estes.position,transform.position) < 5){
		anim.Play("atcfanny");
		}
		if(franco != null && Vector3.Distance(franco.position,transform.position) < 5){
		anim.Play("atcfanny");
		}
		if(gord != null && Vector3.Distance(gord.position,transform.position) < 5){
		anim.Play("atcfanny");
		}
		if(hylos != null && Vector3.Distance(hylos.position,transform.position) < 5){
		anim.Play("atcfanny");
		}
		if(lapulapu != null && Vector3.Distance(lapulapu.position,transform.position) < 5){
		anim.Play("atcfanny");
		}
		if(martis != null && Vector3.Distance(martis.position,transform.position) < 5){
		anim.Play("atcfanny");
		}
		if(minotaur != null && Vector3.Distance(minotaur.position,transform.position) < 5){
		anim.Play("atcfanny");
		}
		if(rafaela != null && Vector3.Distance(rafaela.position,transform.position) < 5){
		anim.Play("atcfanny");
		}
		if(valir != null && Vector3.Distance(valir.position,transform.position) < 5){
		anim.Play("atcfanny");
		}
		if(yisunshin != null && Vector3.Distance(yisunshin.position,transform.position) < 5){
		anim.Play("atcfanny");
		}
		if(zhask != null && Vector3.Distance(zhask.position,transform.position) < 5){
		anim.Play("atcfanny");
		}
		if(HPFuture.value <= 0 ){
		// Destroy takes effect at the end of the frame, so the HPLegend check below still runs
		// this frame.
		Destroy(gameObject);
		}
		if(HPLegend.value <= 0){
		// Called every frame after a win, but playSound returns early once the win clip is already
		// playing, so it is not restarted.
		playSound("sounds/win");
		soundTarget.volume = 1;
		anim.Play("winfanny");
		}
    }
}
