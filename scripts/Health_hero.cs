/*
 * Takes 5 off a health slider whenever a collider tagged legend enters this object's trigger, so
 * twenty entries remove 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class Health_hero : MonoBehaviour
{
    public Slider HPLegend;
    public int startingHPLegend = 100;
    public int currentHPLegend;
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "legend")
        {
            HPLegend.value -= 5;
        }
    }
}
