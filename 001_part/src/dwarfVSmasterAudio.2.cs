using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Positions its own AudioSource by distance from master and drives it from the per-frame check
/// below.
/// </summary>
public class dwarfVSmasterAudio : MonoBehaviour
{

    public Transform master;


    public AudioSource soundTarget = null;
    public AudioClip clipTarget = null;
    AudioSource[] allAudioSources;

    void StopAllAudio()
    {
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audioS in allAudioSources)
        {
            audioS.Stop();
        }
    }

    /// <summary>
    /// Every call reloads the clip and restarts it from the beginning at zero volume, so callers
    /// raise the volume afterwards.
    /// </summary>
    void playSound(string clipName)
    {
        //load clip
        clipTarget = (AudioClip)Resources.Load(clipName);
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        soundTarget.volume = 0.0f;
        soundTarget.Play();
    }


    void Start()
    {
        // The source is added at runtime, so playSound must not run before Start has created it.
        soundTarget = gameObject.AddComponent<AudioSource>() as AudioSource;

        soundTarget.volume = 0.0f;

    }



    void Update()
    {



        // Any distance above 3.5 also passes this test, so the next block sets the volume back to
        // 0 in that same frame.
        if (Vector3.Distance(master.position, transform.position) > 3f)
        {
            playSound("sounds/fight1");
            soundTarget.volume = 1.0f;
        }
        if (Vector3.Distance(master.position, transform.position) > 3.5)
        {
            playSound("sounds/fight1");
            soundTarget.volume = 0.0f;
        }
    }



}
