/*
 * Lowers the HPFuture slider by 2 each time a collider tagged "giantsword" enters this object's
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Dragon_Giant : MonoBehaviour
{

     public Slider HPFuture;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "giantsword")
        {
            HPFuture.value = HPFuture.value - 2;
        }
    }
}
