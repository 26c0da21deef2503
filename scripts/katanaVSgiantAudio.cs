using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Turns toward the opponent and plays music by distance.
/// </summary>
public class katanaVSgiantAudio : MonoBehaviour
{
	public Transform giant;
	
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
	//play sounds
	void playSound(string clipPath) {
		clipTarget = (AudioClip)Resources.Load(clipPath);
		// A clip already playing goes on.
		if (soundTarget.isPlaying && soundTarget.clip == clipTarget) {
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		// Unlike its sibling classes, the volume is not changed here, so it stays at its current
		// value.
		soundTarget.Play();
	}
	
	// Use this for initialization
	void Start ()
	{
		// A new AudioSource defaults to full volume, so music is heard until the first time the
		// distance passes 3.5, and again once it is back between 3 and 3.5.
		soundTarget = gameObject.AddComponent<AudioSource>();	
	}
	
	// Update is called once per frame
	void Update () {
      	// Keeps this object's forward axis aimed at the opponent every frame.
      	if (giant != null)
      	{
      		transform.LookAt(giant);
      	}
		if (giant != null && Vector3.Distance(giant.position, transform.position) > 3)
		{
			playSound("sounds/fight3");
			soundTarget.volume = 1f;
		}
		// Beyond 3.5 the volume is zeroed; back within 3.5 the branch above raises it again.
		if (giant != null && Vector3.Distance(giant.position, transform.position) > 3.5)
		{
			playSound("sounds/fight3");
			soundTarget.volume = 0f;
		}
	}
}
