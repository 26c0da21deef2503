/*
 * Takes 2 from the HPFuture slider each time a collider tagged "blacksword" enters this object's
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Dwarf_Black : MonoBehaviour
{
    public Slider HPFuture;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "blacksword")
        {
            HPFuture.value -= 2;

        }
    }
}
