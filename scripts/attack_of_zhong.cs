using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

/// <summary>
/// Fighter on the same side as attack_of_sattan: it is removed when HPFuture empties and wins when
/// HPLegend empties. Its enemies are the ten transforms below.
/// </summary>
public class attack_of_zhong : MonoBehaviour
{
	public Slider HPFuture;
	public Slider HPLegend;

	public int currentHPFuture;
	public int currentHPLegend;
	public int startingHPFuture=100;
	public int startingHPLegend=100;
	//target and attack
	public Transform dragon;
	public Transform artorias;
	public Transform blue;
	public Transform dwarf;
	public Transform katana;
	public Transform devil;
	public Transform hell;
	public Transform mohawk;
	public Transform ninja;
	public Transform ogre;
	//animation
	private static Animator anim;

	//audio
	public AudioSource  soundTarget;
	public AudioClip    clipTarget;
	private AudioSource[] allAudioSources;


	/// <summary>
	/// Stops every active AudioSource in the scene, including other fighters' sources.
	/// </summary>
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
		// The path is relative to a Resources folder. Each call reassigns the clip and calls Play
		// only when that clip is not already playing, so a call every frame leaves it playing.
		clipTarget = (AudioClip)Resources.Load(path);
		// A clip already playing goes on, and the win music, once started, is kept.
		if (soundTarget.isPlaying && (soundTarget.clip == clipTarget || soundTarget.clip.name == "win"))
		{
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		// Starts muted. Callers raise the volume right after.
		soundTarget.volume=0;
		soundTarget.Play ();
	}

	/// <summary>
	/// Awake runs before Start, so the current values equal the starting values (100 by default)
	/// before the first Update.
	/// </summary>
	void Awake ()
	{
		currentHPLegend = startingHPLegend;
		currentHPFuture = startingHPFuture;
	}

	void Start () 
	{
		// Replaces any source set in the Inspector with a new one. Volume 0 keeps it silent until
		// Update raises it.
		soundTarget = gameObject.AddComponent<AudioSource>() as AudioSource;
		soundTarget.volume = 0;
		// anim is static, so all instances of this class share the Animator from whichever
		// instance ran Start last.
		anim = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () 
	{


		// FUTURE LEGENDS
		//dragon vs zhong
		if (dragon != null && Vector3.Distance (dragon.position, transform.position) < 3f) 
		{
			anim.Play ("atczhong");
		}
		// At exactly 3 neither this check nor the one above matches. One enemy farther than 3 is
		// enough for full-volume fight music.
		if (dragon != null && Vector3.Distance (dragon.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}   

		//artorias vs zhong
		if (artorias != null && Vector3.Distance (artorias.position, transform.position) < 3f) 
		{
			anim.Play ("atczhong");
		}
		if (artorias != null && Vector3.Distance (artorias.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}    

		//blue vs zhong
		if (blue != null && Vector3.Distance (blue.position, transform.position) < 3f) 
		{
			anim.Play ("atczhong");
		}
		if (blue != null && Vector3.Distance (blue.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}   

		//dwarf vs zhong
		if (dwarf != null && Vector3.Distance (dwarf.position, transform.position) < 3f) 
		{
			anim.Play ("atczhong");
		}
		if (dwarf != null && Vector3.Distance (dwarf.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}   

		//katana vs zhong
		if (katana != null && Vector3.Distance (katana.position, transform.position) < 3f) 
		{
			anim.Play ("atczhong");
		}
		if (katana != null && Vector3.Distance (katana.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}  
		// CREEP FUTURE LEGENDS

		//devil vs zhong
		if (devil != null && Vector3.Distance (devil.position, transform.position) < 3f) 
		{
			anim.Play ("atczhong");
		}
		if (devil != null && Vector3.Distance (devil.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}

		//hell vs zhong
		if (hell != null && Vector3.Distance (hell.position, transform.position) < 3f) 
		{
			anim.Play ("atczhong");
		}
		if (hell != null && Vector3.Distance (hell.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}   

		//mohawk vs zhong
		if (mohawk != null && Vector3.Distance (mohawk.position, transform.position) < 3f) 
		{
			anim.Play ("atczhong");
		}
		if (mohawk != null && Vector3.Distance (mohawk.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}   

		//ninja vs zhong
		if (ninja != null && Vector3.Distance (ninja.position, transform.position) < 3f) 
		{
			anim.Play ("atczhong");
		}
		if (ninja != null && Vector3.Distance (ninja.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}  
		//ogre vs zhong
		if (ogre != null && Vector3.Distance (ogre.position, transform.position) < 3f) 
		{
			anim.Play ("atczhong");
		}
		if (ogre != null && Vector3.Distance (ogre.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}  
		//if legends are full destroy
		if (HPFuture.value <= 0) 
		{
			// Destroy is deferred to the end of the frame, so the win check below still runs.
			Destroy(gameObject);
		}


		//legend value
		if (HPLegend.value <= 0) 
		{
			// This comes after every fight check, so the win clip is the one left assigned at the
			// end of the frame.
			playSound("sounds/win");
			soundTarget.volume=1f;
			anim.Play ("winzhong");

		}


	}

}
