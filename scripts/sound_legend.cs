/*
 * Raises or mutes looping fight music by how far thirteen assigned targets are from this object.
 * Each frame Update visits the targets in a fixed order. A target farther than 5 units starts the
 * fight clip if it is not already playing and sets full volume, and a target farther than 5.5
 * units then sets the volume back to zero. Every target writes the same AudioSource volume, so the
 * last non-null target farther than 5 units decides what is heard. Start creates that AudioSource,
 * so it must run before Update.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class sound_legend : MonoBehaviour {

	//future legend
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
	//audio
	public AudioSource  soundTarget;
	public AudioClip    clipTarget;
	private AudioSource[] allAudioSources;


	/// <summary>
	/// Stops every AudioSource found in the scene, not only the one this component created.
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
		// Relative to a Resources folder. A call starts the clip muted unless it already plays, and the
		// caller then sets the volume.
		clipTarget = (AudioClip)Resources.Load(path);
		// A clip already playing goes on.
		if (soundTarget.isPlaying && soundTarget.clip == clipTarget)
		{
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		soundTarget.volume=0;
		soundTarget.Play ();
	}
	
	/// <summary>
	/// Adds a new AudioSource at run time, replacing any Inspector value, and keeps it muted until
	/// Update first raises the volume.
	/// </summary>
	void Start () 
	{
		soundTarget = gameObject.AddComponent<AudioSource>() as AudioSource;
		soundTarget.volume = 0;
	}
	
	void Update () 
	{
		
		
		// FUTURE LEGENDS
		//akai 
		if (akai != null && Vector3.Distance (akai.position, transform.position) > 5f) 
		{
			// A target farther than 5 units turns the music up, while a target at 5 or closer
			// leaves the volume untouched for this check.
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}
		if (akai != null && Vector3.Distance (akai.position, transform.position) > 5.5) 
		{
			// The clip is already playing after the call above, so playSound returns early and
			// only the volume changes.
			playSound("sounds/fight");
			// The volume drops only past 5.5 units, so a target at 5.2 leaves it at 1, while a
			// target at 6 passes both tests and ends at 0.
			soundTarget.volume=0f;
		}
		
		
		//alucard 
		if (alucard != null && Vector3.Distance (alucard.position, transform.position) > 5f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}
		if (alucard != null && Vector3.Distance (alucard.position, transform.position) > 5.5) 
		{
			playSound("sounds/fight");
			soundTarget.volume=0f;
		}
		
		//argus 
		if (argus != null && Vector3.Distance (argus.position, transform.position) > 5f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}
		if (argus != null && Vector3.Distance (argus.position, transform.position) > 5.5) 
		{
			playSound("sounds/fight");
			soundTarget.volume=0f;
		}	
		
		
		//eudora 
		if (eudora != null && Vector3.Distance (eudora.position, transform.position) > 5f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}
		if (eudora != null && Vector3.Distance (eudora.position, transform.position) > 5.5) 
		{
			playSound("sounds/fight");
			soundTarget.volume=0f;
		}
		
		
		//fanny 
		if (fanny != null && Vector3.Distance (fanny.position, transform.position) > 5f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}
		if (fanny != null && Vector3.Distance (fanny.position, transform.position) > 5.5) 
		{
			playSound("sounds/fight");
			soundTarget.volume=0f;
		}
		
		//gusion 
		if (gusion != null && Vector3.Distance (gusion.position, transform.position) > 5f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}
		if (gusion != null && Vector3.Distance (gusion.position, transform.position) > 5.5) 
		{
			playSound("sounds/fight");
			soundTarget.volume=0f;
		}	
		
		//hayabusa 
		if (hayabusa != null && Vector3.Distance (hayabusa.position, transform.position) > 5f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}
		if (hayabusa != null && Vector3.Distance (hayabusa.position, transform.position) > 5.5) 
		{
			playSound("sounds/fight");
			soundTarget.volume=0f;
		}
		
		//karina 
		if (karina != null && Vector3.Distance (karina.position, transform.position) > 5f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}
		if (karina != null && Vector3.Distance (karina.position, transform.position) > 5.5) 
		{
			playSound("sounds/fight");
			soundTarget.volume=0f;
		}
		
		//moskov 
		if (moskov != null && Vector3.Distance (moskov.position, transform.position) > 5f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}
		if (moskov != null && Vector3.Distance (moskov.position, transform.position) > 5.5) 
		{
			playSound("sounds/fight");
			soundTarget.volume=0f;
		}	
		
		
		//saber 
		if (saber != null && Vector3.Distance (saber.position, transform.position) > 5f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}
		if (saber != null && Vector3.Distance (saber.position, transform.position) > 5.5) 
		{
			playSound("sounds/fight");
			soundTarget.volume=0f;
		}
		
		
		//sun
		if (sun != null && Vector3.Distance (sun.position, transform.position) > 5f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}
		if (sun != null && Vector3.Distance (sun.position, transform.position) > 5.5) 
		{
			playSound("sounds/fight");
			soundTarget.volume=0f;
		}
		
		//tigreal 
		if (tigreal != null && Vector3.Distance (tigreal.position, transform.position) > 5f) 
		{
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}
		if (tigreal != null && Vector3.Distance (tigreal.position, transform.position) > 5.5) 
		{
			playSound("sounds/fight");
			soundTarget.volume=0f;
		}	
		
		//zilong 
		if (zilong != null && Vector3.Distance (zilong.position, transform.position) > 5f) 
		{
			// Zilong is checked last, so when it is assigned and farther than 5 units its result
			// overrides all earlier targets; for example, akai at 5.2 sets the volume to 1, then
			// zilong at 8 sets it back to 0.
			playSound("sounds/fight");
			soundTarget.volume=1f;
		}
		// If every target is null or within 5 units, no branch runs and the volume keeps whatever
		// an earlier frame left.
		if (zilong != null && Vector3.Distance (zilong.position, transform.position) > 5.5) 
		{
			playSound("sounds/fight");
			soundTarget.volume=0f;
		}	


	}
}
