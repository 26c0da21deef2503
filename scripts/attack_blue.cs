/*
 * Each frame plays "atcbblue" while the black Transform is within 3 units. It plays "deadblue"
 * once this object's BlueHealth value is at or below zero, and "winblue" once black's blackHealth
 * value is.
 */
using UnityEngine;

public class attack_blue : MonoBehaviour
{
    public Transform black;
    static Animator anim;
    BlueHealth HPLegend;
    blackHealth HPFuture;
    void Awake()
    {

        HPLegend = GetComponent<BlueHealth>();
        // black must be assigned before Awake, because its blackHealth is fetched here only once.
        HPFuture = black.GetComponent<blackHealth>();
    }
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Vector3.Distance(black.position, transform.position) < 3)
        {
            anim.Play("atcbblue");
        }
        if (HPLegend.currentHPLegend <= 0)
        {
            anim.Play("deadblue");
        }
        if (HPFuture.currentHPFuture <= 0)
        {
            anim.Play("winblue");
        }
	}
}
