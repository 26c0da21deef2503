/*
 * Keeps a float HPFuture. When damage pushes it below zero, it restores the HP, position and
 * rotation captured in Start.
 */
using UnityEngine;
using UnityEngine.UI;


public class black : MonoBehaviour
{
    public float HPFuture = 100f;

    private Vector3 startPosition;
    private Quaternion startRotation;
    private float startHPFuture;
    public void Start()
    {
        startHPFuture = HPFuture;
        startPosition = transform.position;
        startRotation = transform.rotation;
    }
    public void TryDamage(float amount)
    {
        HPFuture -= amount;
        // Strictly below zero: 100 minus 100 leaves 0 and does not reset, but any further hit
        // does.
        if (HPFuture < 0) { KillAndReset(); }
    }
    public void KillAndReset() {
        HPFuture = startHPFuture;
        transform.position = startPosition;
        transform.rotation = startRotation;
    }
}
