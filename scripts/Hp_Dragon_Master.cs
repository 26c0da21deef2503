/*
 * Lowers the HPFuture slider by 2 each time a collider tagged "mastersword" enters this object's
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Dragon_Master : MonoBehaviour
{

     public Slider HPFuture;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "mastersword")
        {
            HPFuture.value = HPFuture.value - 2;
        }
    }
}
