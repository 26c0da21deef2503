/*
 * Each frame plays "deadblack" once the HPFuture slider is at or below zero, and "winblack" once
 * HPLegend is.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBlack : MonoBehaviour
{
    public Slider HPFuture;
    public Slider HPLegend;
    public int startingHPFuture = 100;
    public int startingHPLegend = 100;
    public int currentHPFuture;
    public int currentHPLegend;
    /// <summary>
    /// Static, so every HealthBlack shares one Animator: the one fetched by the last Start to run.
    /// </summary>
    static Animator anim;

    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update()
    {
        if (HPFuture.value <= 0)
        {
            anim.Play("deadblack");
        }
        if (HPLegend.value <= 0)
        {
            anim.Play("winblack");
        }
	}
}
