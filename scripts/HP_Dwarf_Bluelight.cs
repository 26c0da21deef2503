/*
 * Takes 2 from the HPFuture slider each time a collider tagged "bluelight" enters this object's
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Dwarf_Bluelight : MonoBehaviour
{
    public Slider HPFuture;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "bluelight")
        {
            HPFuture.value -= 2;

        }
    }
}
