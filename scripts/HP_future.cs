/*
 * Lowers a health slider by 2 whenever a collider with one of ten listed tags enters this object's
 * trigger. The checks are separate ifs, but one tag per object means only one can match on a given
 * entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_future : MonoBehaviour
{
    public Slider HPLegend;
    public int startingHPLegend = 100;
    public int currentHPLegend;
    /// <summary>
    /// Fires once on entry, so a collider resting inside the trigger costs nothing more. Starting
    /// from 100, the fiftieth hit reaches 0, and the slider clamps any further drop to its range.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "artoriassword")
        {
            HPLegend.value -= 2;
        }
        if (other.gameObject.tag == "dwarfsword")
        {
            HPLegend.value -= 2;
        }
        if (other.gameObject.tag == "blueblade")
        {
            HPLegend.value -= 2;
        }
        if (other.gameObject.tag == "dragonsword")
        {
            HPLegend.value -= 2;
        }
        if (other.gameObject.tag == "katana")
        {
            HPLegend.value -= 2;
        }
        if (other.gameObject.tag == "devil")
        {
            HPLegend.value -= 2;
        }
        if (other.gameObject.tag == "hell")
        {
            HPLegend.value -= 2;
        }
        if (other.gameObject.tag == "mohawk")
        {
            HPLegend.value -= 2;
        }
        if (other.gameObject.tag == "ninja")
        {
            HPLegend.value -= 2;
        }
        if (other.gameObject.tag == "ogre")
        {
            HPLegend.value -= 2;
        }
    }
}
