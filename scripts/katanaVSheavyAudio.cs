/*
 * Plays the looping fight2 clip on this object's own AudioSource, audible only while the heavy
 * transform is between 3 and 3.5 units away.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class katanaVSheavyAudio : MonoBehaviour
{
	public Transform heavy;
	
	public AudioSource soundTarget;
	public AudioClip clipTarget;
	
	AudioSource[] allAudioSources;
	void StopAllAudio( ){
		allAudioSources = FindObjectsOfType( typeof(AudioSource) ) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources)
		{
			audioS.Stop();
		}
	}
	void playSound(string dest) {
		clipTarget = (AudioClip)Resources.Load(dest);
		// A clip already playing goes on.
		if (soundTarget.isPlaying && soundTarget.clip == clipTarget) {
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		soundTarget.volume = 0f;
		soundTarget.Play();
	}
	
	// Use this for initialization
	void Start ()
	{
		// The source is created here and muted, so nothing is heard before Update's first distance
		// check.
		soundTarget = gameObject.AddComponent<AudioSource>();
		soundTarget.volume = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		if (heavy != null && Vector3.Distance(heavy.position, transform.position) > 3)
		{
			playSound("sounds/fight2");
			soundTarget.volume = 1f;
		}
		// Beyond 3.5 both branches run and this later one mutes; at 3.2 only the first runs,
		// leaving the volume at 1.
		if (heavy != null && Vector3.Distance(heavy.position, transform.position) > 3.5)
		{
			playSound("sounds/fight2");
			soundTarget.volume = 0f;
		}
	}
}
