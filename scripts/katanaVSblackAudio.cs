using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Fight music tied to the distance from one opponent.
/// </summary>
public class katanaVSblackAudio : MonoBehaviour
{
	public Transform black;
	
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
		// Between 3 and 3.5 units only this branch runs, so the music is audible only in that
		// band.
		if (black != null && Vector3.Distance(black.position, transform.position) > 3)
		{
			playSound("sounds/fight");
			soundTarget.volume = 1f;
		}
		// Beyond 3.5 both branches run and this later one wins, leaving the clip playing and muting it
		// again.
		if (black != null && Vector3.Distance(black.position, transform.position) > 3.5)
		{
			playSound("sounds/fight");
			soundTarget.volume = 0f;
		}
	}
}
