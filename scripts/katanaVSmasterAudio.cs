using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Fight music tied to the distance from one opponent.
/// </summary>
public class katanaVSmasterAudio : MonoBehaviour
{
	public Transform master;
	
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
		soundTarget = gameObject.AddComponent<AudioSource>();
		soundTarget.volume = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		// Audible only between 3 and 3.5 units; the clip plays on from frame to frame.
		if (master != null && Vector3.Distance(master.position, transform.position) > 3)
		{
			playSound("sounds/fight1");
			soundTarget.volume = 1f;
		}
		// Beyond 3.5 this later branch also runs and mutes the clip.
		if (master != null && Vector3.Distance(master.position, transform.position) > 3.5)
		{
			playSound("sounds/fight1");
			soundTarget.volume = 0f;
		}
	}
}
