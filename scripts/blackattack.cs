/*
 * Each frame plays "atcblack" while the blue Transform is within 3 units. It plays "deadblack"
 * while the blackHealth found on the object tagged "blacksword" is at or below zero.
 */
using UnityEngine;

public class blackattack : MonoBehaviour
{
    public Transform blue;
    static Animator anim;
    GameObject player;
    BlueHealth HPLegend;
    blackHealth HPFuture;
    bool playerInRange;
    // Use this for initialization

    void Awake()
    {
        // Needs an active object tagged "blacksword", carrying a blackHealth, to exist when Awake
        // runs.
        player = GameObject.FindGameObjectWithTag("blacksword");
        HPFuture = player.GetComponent<blackHealth>();
        HPLegend = GetComponent<BlueHealth>();


    }
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Vector3.Distance(blue.position, transform.position) < 3)
        {
            anim.Play("atcblack");
        }
        if (HPFuture.currentHPFuture <= 0)
        {
            anim.Play("deadblack");
        }

    }

}
