/*
 * Reads two health sliders every frame and plays a death state while the first is at or below zero
 * and a win state while the second is. When both are empty in the same frame, the win call comes
 * second.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;

public class HealthBluelight: MonoBehaviour
{
	public int startingHPFuture = 100;
	public int startingHPLegend = 100;
	public int currentHPFuture;
	public int currentHPLegend;
	public Slider HPFuture;
	public Slider HPLegend;

	private Animator anim;

	void Awake()
	{
		currentHPLegend = startingHPLegend;
		currentHPFuture = startingHPFuture;
	}
	// Use this for initialization
	void Start ()
	{
		anim = GetComponent<Animator> ();
	}
	void Update()
	{
		// Both sliders must be assigned, because they are read every frame with no null check.
		if (HPFuture.value <= 0)
		{
			anim.Play ("deadbluelight");
		}
		if (HPLegend.value <= 0)
		{
			anim.Play ("winbluelight");
		}

	}
}
