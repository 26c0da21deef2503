using UnityEngine;
using Vuforia;
using UnityEngine.UI;

/// <summary>
/// Fight music for the giant card. The volume ends at 1 between 3 and 3.5 units and at 0 beyond 3.5
/// units.
/// </summary>
public class dwarfVSgiantAudio : MonoBehaviour
{
    public Transform giant;



    public AudioSource soundTarget;
    public AudioClip clipTarget;

    private AudioSource[] allAudioSources;

    void StopAllAudio()
    {
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audioS in allAudioSources)
        {
            audioS.Stop();
        }
    }

    /// <summary>
    /// The clip is started muted unless it already plays; the caller sets the final volume.
    /// </summary>
    void playSound(string x)
    {
        clipTarget = Resources.Load(x) as AudioClip;
        // A clip already playing goes on.
        if (soundTarget.isPlaying && soundTarget.clip == clipTarget)
        {
            return;
        }
        soundTarget.clip = clipTarget;
        soundTarget.loop = true;
        soundTarget.playOnAwake = false;
        soundTarget.volume = 0.0f;
        soundTarget.Play();

    }
    // Start is called before the first frame update
    void Start()
    {
        soundTarget = gameObject.AddComponent<AudioSource>();
        soundTarget.volume = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {


        // At 3.2 units only this block runs, giving full volume. At 4 units both blocks run, and
        // the later one leaves it muted.
        if (giant != null && Vector3.Distance(giant.position, transform.position) > 3)
        {
            playSound("sounds/fight3");
            soundTarget.volume = 1.0f;

        }

        
        // This block must stay after the one above, so its volume of 0 is the final write when the
        // distance is over 3.5.
        if (giant != null && Vector3.Distance(giant.position, transform.position) > 3.5)
        {
            playSound("sounds/fight3");
            soundTarget.volume = 0.0f;

        }



    }
}
