/*
 * Lowers the HPFuture slider by 2 each time a collider tagged "blacksword" enters this object's
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hp_Dragon_Black : MonoBehaviour
{

     public Slider HPFuture;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "blacksword")
        {
            HPFuture.value = HPFuture.value - 2;
        }
    }
}
