/*
 * Lowers the HPFuture slider by 2 whenever a collider tagged with any of five weapon tags enters
 * this object's trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_devil : MonoBehaviour
{

    public Slider HPFuture;

    private void OnTriggerEnter(Collider other)
    {
        // The five checks are separate ifs, but a GameObject carries one tag, so one entry lowers
        // the slider by 2 at most.
        if (other.gameObject.tag == "mastersword")
        {
            HPFuture.value = HPFuture.value - 2;
        }
        if (other.gameObject.tag == "blacksword")
        {
            HPFuture.value = HPFuture.value - 2;
        }
        if (other.gameObject.tag == "bluelight")
        {
            HPFuture.value = HPFuture.value - 2;
        }
        if (other.gameObject.tag == "giantsword")
        {
            HPFuture.value = HPFuture.value - 2;
        }
        if (other.gameObject.tag == "heavymetal")
        {
            HPFuture.value = HPFuture.value - 2;
        }
    }
}
