/*
 * Each frame, plays "deaddragon" while the HPLegend slider is at 0 or below and "windragon" while
 * HPFuture is.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;

public class HealthDragon : MonoBehaviour
{
    public Slider HPFuture;
    public Slider HPLegend;
    public int currentHPFuture;
    public int currentHPLegend;
    public int startingHPFuture = 100;
    public int startingHPLegend = 100;

    /// <summary>
    /// Static, so every HealthDragon shares one Animator, the one fetched by whichever Start ran
    /// last.
    /// </summary>
    private static Animator anim;


    void Start()
    {

        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so Play is called again on each frame the slider stays at 0 or
        // below.
        if (HPLegend.value <= 0)
        { 
            anim.Play("deaddragon");
        }

        if (HPFuture.value <= 0)
        {

            anim.Play("windragon");

        }


    }
}
