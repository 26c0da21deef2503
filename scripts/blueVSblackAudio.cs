/*
 * Loops the fight clip for the black opponent and sets its volume by distance each frame. Beyond 3
 * units the volume is raised to 1, and beyond 3.5 the later branch lowers it to 0 while the clip
 * keeps looping. So at 3.2 the clip is heard, and at 5 it is silent.
 */
using UnityEngine;

public class blueVSblackAudio : MonoBehaviour {

	public Transform black;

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
	void playSound(string url)
	{
		clipTarget = (AudioClip)Resources.Load(url);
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

	void Start()
	{
	
		soundTarget = gameObject.AddComponent<AudioSource>();
		soundTarget.volume = 0f;
	}
	/// <summary>
	/// Within 3 units neither branch runs, so the volume stays as last set.
	/// </summary>
	void Update(){
		if (black != null && Vector3.Distance (black.position, transform.position) > 3)
		{

			playSound("sounds/fight");
			soundTarget.volume = 1f;

		}
		if (black != null && Vector3.Distance (black.position, transform.position) > 3.5)
		{
			playSound("sounds/fight");
			soundTarget.volume = 0f;
		}
	}
}
