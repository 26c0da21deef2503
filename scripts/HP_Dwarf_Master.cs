/*
 * Takes 2 from the HPFuture slider each time a collider tagged "mastersword" enters this object's
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Dwarf_Master : MonoBehaviour
{
    public Slider HPFuture;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "mastersword")
        {
            HPFuture.value -= 2;

        }
    }
}
