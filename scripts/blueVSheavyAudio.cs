/*
 * Fades a looping fight2 clip on this object by its distance to one heavy transform. Between 3 and
 * 3.5 units the clip plays at full volume, beyond 3.5 it keeps looping silently, and at 3 or
 * closer the volume stays as it was. The clip is started once and then left looping, because
 * playSound returns early while the same clip plays.
 */
using UnityEngine;
public class blueVSheavyAudio : MonoBehaviour {
	public Transform heavy;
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
		if (heavy != null && Vector3.Distance (heavy.position, transform.position) > 3f) {
			playSound ("sounds/fight2");
			soundTarget.volume = 1;
				}
		// This runs after the check above, so beyond 3.5 both checks fire and this one decides the
		// volume. At distance 4, for example, the volume is set to 1 and then to 0, leaving the
		// clip muted. At 3.2 only the check above matches, so the volume stays at 1.
		if (heavy != null && Vector3.Distance (heavy.position, transform.position) > 3.5f) {
			playSound ("sounds/fight2");
			soundTarget.volume = 0;
		}
	}
}
