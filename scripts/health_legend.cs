/*
 * Takes 5 from the HPFuture slider each time a collider tagged "hero" enters this trigger, so a
 * bar at 100 empties after 20 entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class health_legend : MonoBehaviour
{
    public Slider HPFuture;

    public int currentHPFuture;
    public int startingHPFuture = 100;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "hero")
        {
            HPFuture.value -= 5;
        }
    }
}
