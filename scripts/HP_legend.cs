/*
 * Lowers the HPFuture slider by 2 each time a collider carrying one of ten weapon tags enters this
 * object's trigger, and the slider is the only state changed. A UI Slider clamps its value to its
 * own range, so further hits at the minimum change nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HP_legend : MonoBehaviour {
    public Slider HPFuture;

    public int currentHPFuture;
    public int startingHPFuture = 100;
    void OnTriggerEnter(Collider other) {
        // A collider has one tag, so each entry costs at most 2: five entries take a slider from
        // 100 to 90.
        if (other.gameObject.tag == "mastersword")
        {
            HPFuture.value -= 2;
        }
        if (other.gameObject.tag == "blacksword")
        {
            HPFuture.value -= 2;
        }
        if (other.gameObject.tag == "bluelight")
        {
            HPFuture.value -= 2;
        }
        if (other.gameObject.tag == "giantsword")
        {
            HPFuture.value -= 2;
        }
        if (other.gameObject.tag == "heavymetal")
        {
            HPFuture.value -= 2;
        }
        if (other.gameObject.tag == "divine")
        {
            HPFuture.value -= 2;
        }
        if (other.gameObject.tag == "zhong")
        {
            HPFuture.value -= 2;
        }
        if (other.gameObject.tag == "jalrevo")
        {
            HPFuture.value -= 2;
        }
        if (other.gameObject.tag == "firesword")
        {
            HPFuture.value -= 2;
        }
        if (other.gameObject.tag == "sattan")
        {
            HPFuture.value -= 2;
        }
    }
   
}
