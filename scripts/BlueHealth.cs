/*
 * Tracks health as an integer that is copied into a slider on every hit; the first hit that takes
 * it to zero or below fires the death trigger and plays the death clip once.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;

public class BlueHealth: MonoBehaviour
{
	public int startingHPLegend = 100;
	public int currentHPLegend;
	public Slider HPLegend;

	public AudioClip deathClip;


	Animator anim;
	AudioSource playerAudio;
	private bool isDead;
	private bool damaged;
	void Awake ()
	{
		anim = GetComponent <Animator> ();
		playerAudio = GetComponent <AudioSource> ();
		currentHPLegend = startingHPLegend;
	}
	public void TakeDamage (int amount)
	{
		
		currentHPLegend -= amount;
		HPLegend.value = currentHPLegend;
		// isDead stops later hits, which push health further below zero, from replaying the death.
		if(currentHPLegend <= 0 && !isDead)
		{
			Death ();
		}
	}
	void Death ()
	{
			isDead = true;
			anim.SetTrigger ("deadblue");
			playerAudio.clip = deathClip;
			playerAudio.Play ();
	}
}
