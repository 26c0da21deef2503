/*
 * Plays an attack animation while any of thirteen assigned targets is closer than 5 units, and
 * watches two health sliders each frame. After the target checks, Update destroys the object once
 * HPLegend drops to zero or below. It then switches to looping win music and a win animation once
 * HPFuture drops to zero or below. One AudioSource, created in Start, is shared by playSound and
 * Update, and Start also fetches the Animator, so it must run before Update.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class lapulapu_attack : MonoBehaviour 
{
	/// <summary>
	/// These slider values, not the int fields, decide destruction and the win in Update.
	/// </summary>
	public Slider HPFuture;
	public Slider HPLegend;

	public int currentHPFuture;
	public int currentHPLegend;
	public int startingHPFuture=100;
	public int startingHPLegend=100;
	//target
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
	//animation
	private static Animator anim;

	//audio
	public AudioSource  soundTarget;
	public AudioClip    clipTarget;
	private AudioSource[] allAudioSources;


	void StopAllAudio()
	{
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach(AudioSource audioS in allAudioSources)
		{
			audioS.Stop();
		}
	}

	void playSound(string path)
	{
		// Loaded from a Resources folder by relative path on each call.
		clipTarget = (AudioClip)Resources.Load(path);
		// A clip already playing goes on.
		if (soundTarget.isPlaying && soundTarget.clip == clipTarget)
		{
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		// The clip starts silent; the caller raises the volume straight after.
		soundTarget.volume=0;
		soundTarget.Play ();
	}

	void Awake ()
	{
		currentHPLegend = startingHPLegend;
		currentHPFuture = startingHPFuture;
	}

	void Start () 
	{
		// Replaces any Inspector-assigned source with a newly added one.
		soundTarget = gameObject.AddComponent<AudioSource>() as AudioSource;
		soundTarget.volume = 0;
		// Because the Animator field is static, every lapulapu_attack instance uses the Animator
		// fetched by whichever instance ran Start last.
		anim = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () 
	{


		// FUTURE LEGENDS
		//akai 
		if (akai != null && Vector3.Distance (akai.position, transform.position) < 5f) 
		{
			// This needs a strict distance below 5, and every target check plays the same state.
			anim.Play ("atczhong");
		}


		//alucard 
		if (alucard != null && Vector3.Distance (alucard.position, transform.position) < 5f) 
		{
			anim.Play ("atczhong");
		}


		//argus 
		if (argus != null && Vector3.Distance (argus.position, transform.position) < 5f) 
		{
			anim.Play ("atczhong");
		}	


		//eudora 
		if (eudora != null && Vector3.Distance (eudora.position, transform.position) < 5f) 
		{
			anim.Play ("atczhong");
		}


		//fanny 
		if (fanny != null && Vector3.Distance (fanny.position, transform.position) < 5f) 
		{
			anim.Play ("atczhong");
		}


		//gusion 
		if (gusion != null && Vector3.Distance (gusion.position, transform.position) < 5f) 
		{
			anim.Play ("atczhong");
		}	

		//hayabusa 
		if (hayabusa != null && Vector3.Distance (hayabusa.position, transform.position) < 5f) 
		{
			anim.Play ("atczhong");
		}

		//karina 
		if (karina != null && Vector3.Distance (karina.position, transform.position) < 5f) 
		{
			anim.Play ("atczhong");
		}

		//moskov 
		if (moskov != null && Vector3.Distance (moskov.position, transform.position) < 5f) 
		{
			anim.Play ("atczhong");
		}	


		//saber 
		if (saber != null && Vector3.Distance (saber.position, transform.position) < 5f) 
		{
			anim.Play ("atczhong");
		}


		//sun
		if (sun != null && Vector3.Distance (sun.position, transform.position) < 5f) 
		{
			anim.Play ("atczhong");
		}

		//tigreal 
		if (tigreal != null && Vector3.Distance (tigreal.position, transform.position) < 5f) 
		{
			anim.Play ("atczhong");
		}	

		//zilong 
		if (zilong != null && Vector3.Distance (zilong.position, transform.position) < 5f) 
		{
			anim.Play ("atczhong");
		}	


		//if legends are full destroy
		if (HPLegend.value <= 0) 
		{
			soundTarget.volume=0;
			// Destruction happens at the end of the frame, so the HPFuture check below still runs
			// this frame.
			Destroy(gameObject);
		}	

		//legend value
		if (HPFuture.value <= 0) 
		{
			// While HPFuture stays at zero or less this runs every frame, but only the first call
			// starts the win clip, since later calls find it already playing.
			playSound("sounds/win");
			soundTarget.volume=1f;
			anim.Play ("winzhong");

		}


	}

}
