using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

/// <summary>
/// Fighter on the side that is removed when HPFuture empties and wins when HPLegend empties. The
/// ten transforms below are the enemies it reacts to.
/// </summary>
public class attack_of_sattan : MonoBehaviour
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
	/// Stops every active AudioSource in the scene, including those on other fighters, not just
	/// this object's.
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
		// Starts muted. Callers raise the volume right after, so nothing is heard unless the
		// caller asks.
		soundTarget.volume=0;
		soundTarget.Play ();
	}

	/// <summary>
	/// Awake runs before Start, so both current values hold the starting values (100 by default)
	/// before the first Update.
	/// </summary>
	void Awake ()
	{
		currentHPLegend = startingHPLegend;
		currentHPFuture = startingHPFuture;
	}

	void Start () 
	{
		// Replaces any source set in the Inspector with a new one on this object. Volume 0 keeps
		// it silent until Update raises it.
		soundTarget = gameObject.AddComponent<AudioSource>() as AudioSource;
		soundTarget.volume = 0;
		// anim is static, so every instance of this class shares one Animator: the one from
		// whichever instance ran Start last.
		anim = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () 
	{


		// FUTURE LEGENDS
		//dragon vs satan
		if (dragon != null && Vector3.Distance (dragon.position, transform.position) < 3f) 
		{
			anim.Play ("atcsattan");
		}
		// A distance of exactly 3 matches neither this check nor the one above. Any single enemy
		// farther than 3 is enough to leave the fight music at full volume.
		if (dragon != null && Vector3.Distance (dragon.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}   

		//artorias vs satan
		if (artorias != null && Vector3.Distance (artorias.position, transform.position) < 3f) 
		{
			anim.Play ("atcsattan");
		}
		if (artorias != null && Vector3.Distance (artorias.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}    

		//blue vs satan
		if (blue != null && Vector3.Distance (blue.position, transform.position) < 3f) 
		{
			anim.Play ("atcsattan");
		}
		if (blue != null && Vector3.Distance (blue.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}   

		//dwarf vs satan
		if (dwarf != null && Vector3.Distance (dwarf.position, transform.position) < 3f) 
		{
			anim.Play ("atcsattan");
		}
		if (dwarf != null && Vector3.Distance (dwarf.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}   

		//katana vs satan
		if (katana != null && Vector3.Distance (katana.position, transform.position) < 3f) 
		{
			anim.Play ("atcsattan");
		}
		if (katana != null && Vector3.Distance (katana.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}  
		// CREEP FUTURE LEGENDS

		//devil vs satan
		if (devil != null && Vector3.Distance (devil.position, transform.position) < 3f) 
		{
			anim.Play ("atcsattan");
		}
		if (devil != null && Vector3.Distance (devil.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}

		//hell vs satan
		if (hell != null && Vector3.Distance (hell.position, transform.position) < 3f) 
		{
			anim.Play ("atcsattan");
		}
		if (hell != null && Vector3.Distance (hell.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}   

		//mohawk vs satan
		if (mohawk != null && Vector3.Distance (mohawk.position, transform.position) < 3f) 
		{
			anim.Play ("atcsattan");
		}
		if (mohawk != null && Vector3.Distance (mohawk.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}   

		//ninja vs satan
		if (ninja != null && Vector3.Distance (ninja.position, transform.position) < 3f) 
		{
			anim.Play ("atcsattan");
		}
		if (ninja != null && Vector3.Distance (ninja.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}  
		//ogre vs satan
		if (ogre != null && Vector3.Distance (ogre.position, transform.position) < 3f) 
		{
			anim.Play ("atcsattan");
		}
		if (ogre != null && Vector3.Distance (ogre.position, transform.position) > 3f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}  
		//if legends are full destroy
		if (HPFuture.value <= 0) 
		{
			// Destroy takes effect at the end of the frame, so the win check below still runs this
			// frame.
			Destroy(gameObject);
		}


		//legend value
		if (HPLegend.value <= 0) 
		{
			// This comes after all the fight checks, so the win clip is the one left assigned when
			// the frame ends.
			playSound("sounds/win");
			soundTarget.volume=1f;
			anim.Play ("winsattan");

		}


	}

}
