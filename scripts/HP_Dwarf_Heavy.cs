/*
 * Takes 2 from the HPFuture slider each time a collider tagged "heavymetal" enters this object's
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Dwarf_Heavy : MonoBehaviour
{
    public Slider HPFuture;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "heavymetal")
        {
            HPFuture.value -= 2;

        }
    }
}
