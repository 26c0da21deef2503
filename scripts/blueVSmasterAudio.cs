/*
 * Fades a looping fight1 clip on this object by its distance to one master transform. Between 3
 * and 3.5 units the clip plays at full volume, beyond 3.5 it keeps looping at zero volume, and at
 * 3 or less the volume keeps its last value. playSound starts the clip only once, because it
 * returns early while the same clip is playing.
 */
using UnityEngine;
public class blueVSmasterAudio : MonoBehaviour {
	public Transform master;
	public AudioSource soundTarget;
	public AudioClip clipTarget;
	private AudioSource[] allAudioSources;
	/// <summary>
	/// Stops each AudioSource that FindObjectsOfType returns, including sources on other objects.
	/// </summary>
	void StopAllAudio(){
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources) {
			audioS.Stop();
		}
	}
	void playSound(string name){
		clipTarget = (AudioClip) Resources.Load (name);
		// A clip already playing goes on.
		if (soundTarget.isPlaying && soundTarget.clip == clipTarget) {
			return;
		}
		soundTarget.clip = clipTarget;
		soundTarget.loop = true;
		soundTarget.playOnAwake = false;
		soundTarget.volume = 0f;
		soundTarget.Play ();
	}
	void Start () {
		// Any AudioSource assigned in the inspector is replaced here by a new one on this object,
		// which starts silent.
		soundTarget = gameObject.AddComponent<AudioSource> ();
		soundTarget.volume = 0 ;
	}
	void Update () {
		if (master != null && Vector3.Distance (master.position, transform.position) > 3f) {
			playSound ("sounds/fight1");
			soundTarget.volume = 1;
				}
		// This runs after the check above, so beyond 3.5 both checks fire and this one sets the
		// volume last. At distance 5, for example, the volume goes 1 then 0 and the clip is muted.
		// At 3.3 only the first check matches and the volume stays at 1.
		if (master != null && Vector3.Distance (master.position, transform.position) > 3.5f) {
			playSound ("sounds/fight1");
			soundTarget.volume = 0;
		}
	}
}
