/*
 * Takes 2 from the HPFuture slider each time a collider tagged "giantsword" enters this object's
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Dwarf_Giant : MonoBehaviour
{ 
    public Slider HPFuture;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "giantsword")
        {
            HPFuture.value -= 2;

        }
    }
}
