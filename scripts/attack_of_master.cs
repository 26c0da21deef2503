/*
 * Drives the master fighter each frame from distances and two health sliders. Each of ten optional
 * opponent transforms closer than 3 units starts the atcmaster animation, and each farther than 3
 * keeps the fight clip playing at full volume. The slider roles here are the reverse of
 * attack_of_katana: HPFuture at 0 or below destroys this object, and HPLegend at 0 or below brings
 * the win clip and the winmaster animation. Start must run first, as it creates the AudioSource
 * and fetches the Animator used by Update.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class attack_of_master : MonoBehaviour
{
	public  Slider HPFuture;
	public  Slider HPLegend;

	public int currentHPFuture;
	public int currentHPLegend;
	public int startingHPFuture = 100;
	public int startingHPLegend = 100;
	
	public Transform dragon; //vs master
	public Transform artorias; //vs master
	public Transform blue; //vs master
	public Transform dwarf; //vs master
	public Transform katana; //vs master
	public Transform devil; //vs master
	public Transform hell;
	public Transform mohawk; //vs master
	public Transform ninja; //vs master
	public Transform ogre; //vs master

	
	/// <summary>
	/// Static, so all instances of this class share one Animator, and the last instance whose Start
	/// runs sets it.
	/// </summary>
	private static Animator anim;

	public AudioSource soundTarget;
	public AudioClip clipTarget;
	
	AudioSource[] allAudioSources;
	void StopAllAudio( ){
		// Finds every active AudioSource in the scene and stops each one.
		allAudioSources = FindObjectsOfType( typeof(AudioSource) ) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources)
		{
			audioS.Stop();
		}
	}
	
	void playSound(string dest) {
		// Reloads the clip from its Resources path on each call, which means every frame an
		// opponent is beyond 3 units.
		clipTarget = (AudioClip)Resources.Load(dest);
		// A clip already playing goes on, and the win music, once started, is kept.
		if (soundTarget.isPlaying && (soundTarget.clip == clipTarget || soundTarget.clip.name == "win")) {
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		// A newly set clip starts at volume 0, and Update raises it after the call.
		soundTarget.volume = 0f;
		soundTarget.Play();
	}
	
	void Awake () {
		// set current health value to starting value
		currentHPLegend = startingHPLegend;
		// Awake runs before Start, so both current values hold their starting values before any
		// Update.
		currentHPFuture = startingHPFuture;
	}
	
	// Use this for initialization
	void Start ()
	{
		// A new AudioSource replaces whatever was assigned to soundTarget, muted until Update
		// raises it.
		soundTarget = gameObject.AddComponent<AudioSource>();
		soundTarget.volume = 0f;
		
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
			// fight
			if (dragon != null && Vector3.Distance(dragon.position, transform.position) < 3)
			{
				// Exactly 3 units away matches neither this branch nor the next, while 2 plays the
				// attack and 4 plays the music.
				anim.Play("atcmaster");
			}
			// Keeps the clip playing while this opponent is farther than 3 units, then
			// raises the volume that playSound left at 0.
			if (dragon != null && Vector3.Distance(dragon.position, transform.position) > 3)
			{
				playSound("sounds/fight");
				soundTarget.volume = 1f;
			}

			if (artorias != null && Vector3.Distance(artorias.position, transform.position) < 3)
			{
				anim.Play("atcmaster");
			}
			if (artorias != null && Vector3.Distance(artorias.position, transform.position) > 3)
			{
				playSound("sounds/fight");
				soundTarget.volume = 1f;
			}
		
			if (blue != null && Vector3.Distance(blue.position, transform.position) < 3)
			{
				anim.Play("atcmaster");
			}
			if (blue != null && Vector3.Distance(blue.position, transform.position) > 3)
			{
				playSound("sounds/fight");
				soundTarget.volume = 1f;
			}
		
			if (dwarf != null && Vector3.Distance(dwarf.position, transform.position) < 3)
			{
				anim.Play("atcmaster");
			}
			if (dwarf != null && Vector3.Distance(dwarf.position, transform.position) > 3)
			{
				playSound("sounds/fight");
				soundTarget.volume = 1f;
			}
		
			if (katana != null && Vector3.Distance(katana.position, transform.position) < 3)
			{
				anim.Play("atcmaster");
			}
			if (katana != null && Vector3.Distance(katana.position, transform.position) > 3)
			{
				playSound("sounds/fight");
				soundTarget.volume = 1f;
			}
		
			if (devil != null && Vector3.Distance(devil.position, transform.position) < 3)
			{
				anim.Play("atcmaster");
			}
			if (devil != null && Vector3.Distance(devil.position, transform.position) > 3)
			{
				playSound("sounds/fight");
				soundTarget.volume = 1f;
			}

			if (hell != null && Vector3.Distance(hell.position, transform.position) < 3)
			{
				anim.Play("atcmaster");
			}
			if (hell != null && Vector3.Distance(hell.position, transform.position) > 3)
			{
				playSound("sounds/fight");
				soundTarget.volume = 1f;
			}
		
			if (mohawk != null && Vector3.Distance(mohawk.position, transform.position) < 3)
			{
				anim.Play("atcmaster");
			}
			if (mohawk != null && Vector3.Distance(mohawk.position, transform.position) > 3)
			{
				playSound("sounds/fight");
				soundTarget.volume = 1f;
			}
		
			if (ninja != null && Vector3.Distance(ninja.position, transform.position) < 3)
			{
				anim.Play("atcmaster");
			}
			if (ninja != null && Vector3.Distance(ninja.position, transform.position) > 3)
			{
				playSound("sounds/fight");
				soundTarget.volume = 1f;
			}
		
			if (ogre != null && Vector3.Distance(ogre.position, transform.position) < 3)
			{
				anim.Play("atcmaster");
			}
			if (ogre != null && Vector3.Distance(ogre.position, transform.position) > 3)
			{
				playSound("sounds/fight");
				soundTarget.volume = 1f;
			}		
			
			// HPFuture is this fighter's own health here; at 0 or below the object is destroyed at
			// the end of the frame, after the win check below has run.
			if (HPFuture.value <= 0) {
				Destroy(gameObject);
			}
			
			// While HPLegend stays at 0 or below, the win clip and animation go on.
			if (HPLegend.value <= 0) {
				playSound("sounds/win");
				soundTarget.volume = 1f;
				anim.Play ("winmaster");
			}
	}
}
