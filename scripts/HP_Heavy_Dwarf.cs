/*
 * Takes 2 from the HPLegend slider each time a collider tagged "dwarfsword" enters this trigger,
 * so a bar at 100 empties after 50 entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Heavy_Dwarf : MonoBehaviour
{
    public Slider HPLegend;

    public int currentHPLegend;
    public int startingHPLegend = 100;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "dwarfsword")
        {
            HPLegend.value -= 2;
        }
    }
}
