/*
 * Tracks integer HP starting from startingHPFuture and copies each TakeDamage result onto the
 * HPFuture slider. On the first drop to zero or below, it sets the "deadblack" trigger and plays
 * deathClip.
 */
using UnityEngine;
using UnityEngine.UI;

public class blackHealth : MonoBehaviour
{
    public int startingHPFuture = 100;
    public int currentHPFuture;
    public Slider HPFuture;
    public AudioClip deathClip;

    Animator anim;
    AudioSource playerAudio;

    bool isDead;
    bool damaged;

    void Awake()
    {
        anim = GetComponent<Animator>();
        playerAudio = GetComponent<AudioSource>();
        currentHPFuture = startingHPFuture;
    }

    public void TakeDamage(int amount)
    {
        currentHPFuture -= amount;
        HPFuture.value = currentHPFuture;
        // isDead makes Death run only once, while later hits still lower both the value and the
        // slider.
        if (currentHPFuture <= 0 && !isDead)
        {
            Death();

        }
    }

    void Death()
    {
        isDead = true;
        anim.SetTrigger("deadblack");
        playerAudio.clip = deathClip;
        playerAudio.Play();
    }

}
