/*
 * Lowers a health slider each time a collider tagged as one of ten listed rivals enters this
 * object's trigger. Every listed tag subtracts 2, and a collider carries one tag, so a single
 * entry costs 2 at most.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Firesword : MonoBehaviour
{
    public Slider HPLegend;
    public int startingHPLegend = 100;
    public int currentHPLegend;
    /// <summary>
    /// Runs once per entering collider, not on every frame of contact. Fifty entries take 100 off,
    /// and the slider keeps its value inside its own range.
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
